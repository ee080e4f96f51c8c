// Stand-in for the game-services plugin and its sign-in service (not rebuilt): it holds whether the player is signed in, each achievement's progress and each leaderboard's best score, and prints its screens.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GooglePlayGames
{
    public static class GameServices
    {
        private static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        private static readonly Dictionary<string, long> leaderboards = new Dictionary<string, long>();
        private static bool signedIn;

        // Signing in always succeeds here.
        public static void SignIn()
        {
            signedIn = true;
        }

        public static void SignOut()
        {
            signedIn = false;
        }

        // Reports while signed out keep nothing.
        public static void ReportProgress(string achievement, double progress)
        {
            if (signedIn) achievements[achievement] = progress;
        }

        public static void IncrementAchievement(string achievement, int steps)
        {
            double progress;
            achievements.TryGetValue(achievement, out progress);
            ReportProgress(achievement, progress + steps);
        }

        // A leaderboard keeps the best score reported to it.
        public static void ReportScore(long score, string leaderboard)
        {
            long best;
            if (signedIn && (!leaderboards.TryGetValue(leaderboard, out best) || score > best)) leaderboards[leaderboard] = score;
        }

        public static void ShowAchievements()
        {
            Console.WriteLine("Achievements screen: " + string.Join(", ", achievements.Select(achievement => achievement.Key + " " + achievement.Value)));
        }

        // Every leaderboard, or only the one named.
        public static void ShowLeaderboards(string leaderboard = null)
        {
            var shown = leaderboards.Where(board => leaderboard == null || board.Key == leaderboard);
            Console.WriteLine("Leaderboards screen: " + string.Join(", ", shown.Select(board => board.Key + " " + board.Value)));
        }
    }
}
