/*
 * Keeps one scene instance that passes sign-in, achievement and leaderboard requests to
 * GameServices. Awake registers the first instance and removes this component from any later copy.
 * Start then signs in and unlocks the game-starting achievement, in that order. Each Report method
 * maps to one achievement constant and unlocks it by reporting 100 percent progress. Leaderboard
 * scores come from PrefabController's saved total and per-mode bests, and each per-mode board is
 * named by appending the GameType name to CONSTANTS.LEADERBOARD.
 */
using System;
using Assets.Scripts.Core.Interfaces;
using Assets.Scripts.Core.InternalControllers;
using GooglePlayGames;
using UnityEngine;

namespace Assets.Scripts.Core
{
    /// <summary>
    /// Signs in, reports achievements and leaderboard scores, and opens their screens through the game
    /// services.
    /// </summary>
    public class GooglePlayGamesServicesManager : MonoBehaviour, IGooglePlayGamesServicesManager
    {
        private static GooglePlayGamesServicesManager _initiates;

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
            // Destroy(this) removes only this component, not its GameObject, so the duplicate
            // object stays in the scene.
            if (_initiates == null) _initiates = this;
            else if (_initiates != this) Destroy(this);
        }

        public void ReportFirstGoal()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_FIRST_GOAL);
        }

        public void ReportFirstFail()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_FIRST_FAIL);
        }

        public void Report5Goals()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_5_GOALS);
        }

        public void ReportHelpForDevelopers()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_HELP_FOR_DEVELOPERS);
        }

        public void ReportTellAFriend()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_TELL_A_FRIEND);
        }

        // ReSharper disable once UnusedMember.Local
        private void Start()
        {
            LogIn();
            UnlockAchivmentGameStarting();
        }

        public void UnlockAchivmentGameStarting()
        {
            UnlockAchivment(CONSTANTS.ACHIEVEMENT_GAME_STARTING);
        }
        public void LogIn()
        {
            GameServices.SignIn();
        }

        public void ReportAllLeaderboard()
        {
            // The running total of all points goes to the all-points board, and each mode's best
            // follows in the loop.
            ReportLeaderboardScore(PrefabController.GetAllPoints());
            // A game type with no saved best (-1) has nothing to report.
            foreach (var gameType in Enum.GetValues<CONSTANTS.GameType>())
            {
                var best = PrefabController.GetScoreForGameType(gameType);
                if (best >= 0) ReportLeaderboardScore(best, gameType);
            }
        }

        public void ReportAchivmentProgress(string achivment, int percent)
        {
            GameServices.ReportProgress(achivment, percent);
        }

        public void ReportLeaderboardScore(int score)
        {
            GameServices.ReportScore(score, CONSTANTS.LEADERBOARD_ALL_POINTS);
        }

        public void ReportLeaderboardScore(int score, CONSTANTS.GameType gameType)
        {
            // Concatenating the enum gives its name, e.g. GameType.Hockey yields
            // CONSTANTS.LEADERBOARD followed by "Hockey".
            GameServices.ReportScore(score, CONSTANTS.LEADERBOARD + gameType);
        }

        public void ShowLeaderBoardUI()
        {
            GameServices.ShowLeaderboards();
        }

        public void ShowAchivmentsUI()
        {
            GameServices.ShowAchievements();
        }

        public void ShowSpecificLeaderBoardUI()
        {
            // Opens only the Hockey board, whose name is built by the same rule as the per-mode
            // scores.
            GameServices.ShowLeaderboards(CONSTANTS.LEADERBOARD + CONSTANTS.GameType.Hockey);
        }

        public void SignOut()
        {
            GameServices.SignOut();
        }

        public void UnlockAchivment(string achivment)
        {
            // A plain achievement is unlocked by reporting 100 percent; partial values go through
            // ReportAchivmentProgress.
            GameServices.ReportProgress(achivment, 100);
        }
        public void IncrementalAchivment(string achivment, int count)
        {
            GameServices.IncrementAchievement(achivment, count);
        }
    }
}
