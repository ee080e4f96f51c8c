/*
 * Loads scenes by build index or by name through the legacy Application.LoadLevel API. Its static
 * instance is set up the same way as in the other internal controllers.
 */
using Assets.Scripts.Core.Interfaces;
using UnityEngine;

namespace Assets.Scripts.Core.InternalControllers
{
    public class LevelController : ILevelController
    {
        private static LevelController initiates = new LevelController();

        public static LevelController Initiates
        {
            get { return initiates; }
            set
            {
                initiates = value;
            }
        }

        public static LevelController GetLevelController()
        {
            return initiates;
        }

        public void LoadLevelById(int levelID = 0)
        {
            // An index at or past levelCount is ignored rather than loaded.
            if (Application.levelCount > levelID) Application.LoadLevel(levelID);
        }

        public void LoadLevelByName(string levelName = "MainMenu")
        {
            Application.LoadLevel(levelName);
        }

        public void LoadNextLevel(int levelID = 0)
        {
            // E.g. with scene 2 loaded and 4 scenes in the build, scene 3 loads; from the last
            // scene nothing happens.
            if (Application.loadedLevel + 1 < Application.levelCount) LoadLevelById(Application.loadedLevel + 1);
        }

        public void LoadPreviousLevel(int levelID = 0)
        {
            // Stepping back from scene 0 is skipped.
            if (Application.loadedLevel > 0) LoadLevelById(Application.loadedLevel - 1);
        }

        //Конструктор
        public LevelController()
        {
            if (initiates == null) initiates = this;
        }
    }
}
