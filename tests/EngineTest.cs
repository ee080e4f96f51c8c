using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene, PlayerPrefs and the game's singletons are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    protected EngineTest()
    {
        PlayerPrefs.DeleteAll();
    }

    // Loads a scene built by the given code and runs its first frame.
    protected static void Scene(Action build)
    {
        Host.StartScenes(("Test", build));
        Host.RunFrames(1);
    }

    // What the events print: the scripts' and stand-ins' own lines.
    protected static string Run(params string[] events)
    {
        var printed = new StringWriter();
        var console = Console.Out;
        Console.SetOut(printed);
        try
        {
            foreach (var line in events) Assert.Null(Events.Handle(line));
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }

    // Loads the scenes as the start does and lets the loading screen hand over to Runner.
    protected static string Start()
    {
        Scenes.Open();
        return Run("wait 1");
    }
}
