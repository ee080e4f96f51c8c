using System;

// Plays Unity's part: loads the scenes, then takes one host event a line from standard input
// (click NAME, key NAME, touch A B, wait SECONDS) and prints what a player would see after each.
Scenes.Open();
Console.WriteLine(Events.View());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Trim().Length == 0) continue;
    Console.WriteLine("> " + line.Trim());
    var problem = Events.Handle(line);
    if (problem != null) Console.WriteLine(problem);
    Console.WriteLine(Events.View());
}
