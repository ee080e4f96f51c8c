/*
 * Game-services contract: sign in and out, unlock achievements or advance them by a step count or
 * percent, submit one leaderboard score, and open the leaderboard and achievement screens.
 */
namespace Assets.Scripts.Core.Interfaces
{
    public interface IGooglePlayGamesServicesManager
    {
        void LogIn();
        void SignOut();
        void UnlockAchivment(string achivment);
        void IncrementalAchivment(string achivment, int count);
        void ReportAchivmentProgress(string achivment, int percent);
        void ReportLeaderboardScore(int score);

        void ShowLeaderBoardUI();
        void ShowAchivmentsUI();
        void ShowSpecificLeaderBoardUI();
    }
}
