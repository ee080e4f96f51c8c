using Assets.Scripts.Core;
using Assets.Scripts.Core.InternalControllers;
using Billing;
using Xunit;

public class GameServicesTests : EngineTest
{
    private static GooglePlayGamesServicesManager Services { get { return GooglePlayGamesServicesManager.Initiates; } }

    [Fact]
    public void AchievementsShowWithTheirProgress()
    {
        Start();
        Services.ReportFirstGoal();
        Services.IncrementalAchivment(CONSTANTS.ACHIEVEMENT_5_GOALS, 2);
        Services.IncrementalAchivment(CONSTANTS.ACHIEVEMENT_5_GOALS, 1);
        Services.ReportAchivmentProgress(CONSTANTS.ACHIEVEMENT_TELL_A_FRIEND, 40);

        var screen = Run("click Achievements");
        Assert.Contains(CONSTANTS.ACHIEVEMENT_GAME_STARTING + " 100", screen);
        Assert.Contains(CONSTANTS.ACHIEVEMENT_FIRST_GOAL + " 100", screen);
        Assert.Contains(CONSTANTS.ACHIEVEMENT_5_GOALS + " 3", screen);
        Assert.Contains(CONSTANTS.ACHIEVEMENT_TELL_A_FRIEND + " 40", screen);
    }

    [Fact]
    public void LeaderboardsKeepTheBestAndGetTheSavedTotals()
    {
        Start();
        PrefabController.SetScoreForGameType(CONSTANTS.GameType.Hockey, 7);
        PrefabController.SetScoreForGameType(CONSTANTS.GameType.Hockey, 4);
        Services.ReportAllLeaderboard();
        Services.ReportLeaderboardScore(3, CONSTANTS.GameType.Hockey);

        var screen = Run("click Leaderboard");
        Assert.Contains(CONSTANTS.LEADERBOARD_ALL_POINTS + " 11", screen);
        Assert.Contains(CONSTANTS.LEADERBOARD + "Hockey 7", screen);
    }

    [Fact]
    public void ReportsWhileSignedOutKeepNothing()
    {
        Start();
        Services.SignOut();
        Services.ReportFirstFail();
        Assert.DoesNotContain(CONSTANTS.ACHIEVEMENT_FIRST_FAIL, Run("click Achievements"));

        Services.LogIn();
        Services.ReportFirstFail();
        Assert.Contains(CONSTANTS.ACHIEVEMENT_FIRST_FAIL, Run("click Achievements"));
    }

    [Fact]
    public void RestoreTurnsAdsOffOnlyWhenNoAdsWasBought()
    {
        Start();
        Run("click Restore", "click Play", "wait 3.1");
        Assert.Contains("Interstitial ad shown", Run("touch Enemy(Clone) Player"));

        Store.MarkBoughtForTest(CONSTANTS.NOADS_PRODUCT);
        Run("click Restore");
        Assert.False(PrefabController.GetNoAdsItem());
    }
}
