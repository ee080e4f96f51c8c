/// <summary>
/// Level loading contract: by id, by name defaulting to MainMenu, or to the next or previous level.
/// </summary>
public interface ILevelController
{
    void LoadLevelById(int levelID = 0);
    void LoadLevelByName(string levelName = "MainMenu");
    void LoadNextLevel(int levelID = 0);
    void LoadPreviousLevel(int levelID = 0);
}
