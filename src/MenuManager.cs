/*
 * Keeps one menu manager, optionally across scene loads. When it starts, it records a game start
 * through PrefabController, which raises both the total and today's counter.
 */
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;

public class MenuManager : MonoBehaviour{
        public bool destroyOnLoad = true;
        private static MenuManager initiates = null;
        public static MenuManager Initiates
        {
            get { return initiates; }
            set
            {
                initiates = value;
            }
        }


        // ReSharper disable once UnusedMember.Local
        private void Awake()
        {
            if (initiates == null) initiates = this;
            else if (initiates != this) Destroy(this);
            //не уничтожается при перезагрузке сцены

            if (!destroyOnLoad) DontDestroyOnLoad(initiates);
        }
        public void LoadLevelById(int levelID = 0)
        {
            if (Application.levelCount > levelID) Application.LoadLevel(levelID);
        }
        // ReSharper disable once UnusedMember.Local
        private void Start() {
            
            PrefabController.AddCountingStart();
            //запрет перехода в фон
            print("run");
            // Turning this off pauses the game while the app is not in focus.
            Application.runInBackground = false;
        }
	}
