using Assets.Scripts.Core.Interfaces;
using UnityEngine;

namespace Assets.Scripts.Core
{
    /// <summary>
    /// Every report, login and UI method here has an empty body, so calling it has no effect.
    /// </summary>
    public class GooglePlayGamesServicesManager : MonoBehaviour, IGooglePlayGamesServicesManager
    {
        private static GooglePlayGamesServicesManager _initiates;

        /// <summary>
        /// Stays null until an instance's Awake has run, and the public setter can replace it.
        /// </summary>
        public static GooglePlayGamesServicesManager Initiates
        {
            get { return _initiates; }
            set
            {
                _initiates = value;
            }
        }

        // ReSharper disable once UnusedMember.Local
        private void Awake()
        {
            // The first instance becomes Initiates; a later one removes only this component and
            // leaves its GameObject in place.
            if (_initiates == null) _initiates = this;
            else if (_initiates != this) Destroy(this);
        }

        public void ReportFirstGoal()
        {
        }

        public void ReportFirstFail()
        {
        }

        public void Report5Goals()
        {
        }

        public void ReportHelpForDevelopers()
        {
        }

        public void ReportTellAFriend()
        {
        }

        // ReSharper disable once UnusedMember.Local
        private void Start()
        {
        }

        public void UnlockAchivmentGameStarting()
        {
        }
        public void LogIn()
        {
        }

        public void ReportAllLeaderboard()
        {
        }

        public void ReportAchivmentProgress(string achivment, int percent)
        {
        }

        public void ReportLeaderboardScore(int score)
        {
        }

        public void ReportLeaderboardScore(int score, CONSTANTS.GameType gameType)
        {
        }

        public void ShowLeaderBoardUI()
        {
        }

        public void ShowAchivmentsUI()
        {
        }

        public void ShowSpecificLeaderBoardUI()
        {
        }

        public void SignOut()
        {
        }

        public void UnlockAchivment(string achivment)
        {
        }
        public void IncrementalAchivment(string achivment, int count)
        {
        }
    }
}
