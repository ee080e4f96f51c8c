/*
 * Drives the game from its start through scripted clicks, touches, waits and key presses, and
 * checks the game manager's state, the gates, the camera zoom, the scores, the panels and the ads
 * after each step. Each test calls Start, then passes commands to Run and searches Run's returned
 * output for ad messages. The helpers below read live values on every access, so each assertion
 * sees the state after the latest step.
 */
using System.Linq;
using Assets.Scripts.Core;
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;
using Xunit;

// The jobs of a run, through the start's scenes and events.
public class GameTests : EngineTest
{
    /// <summary>
    /// A property getter rather than a field, so it reads GameManager.Initiates again on every use.
    /// </summary>
    private static GameManager Game { get { return GameManager.Initiates; } }

    private static float CameraSize
    {
        // Finds the camera by tag on every read; in play the tests expect 13 and in the menu 9.
        get { return GameObject.FindWithTag("MainCamera").GetComponent<Camera>().orthographicSize; }
    }

    private static bool[] GatesShown
    {
        // One flag per gate, in the order of Scenes.Gates; every test expects two.
        get { return Scenes.Gates.Select(gate => gate.activeSelf).ToArray(); }
    }

    [Fact]
    public void StartingLoadsTheRunnerInTheMenu()
    {
        Assert.Contains("run", Start());
        Assert.Equal("Runner", Scenes.Names[Application.loadedLevel]);
        // The first start of the game is counted exactly once.
        Assert.Equal(1, PrefabController.GetCountingStart());
        Assert.Equal(GameManager.State.Menu, Game.state);
        Assert.Equal(new[] { false, false }, GatesShown);
        Assert.NotEmpty(GameObject.Find("Title").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void PlayStartsARunAndGoalsCount()
    {
        Start();
        Run("click Play");
        Assert.Equal(GameManager.State.Game, Game.state);
        Assert.Equal(new[] { true, true }, GatesShown);
        Assert.Null(GameObject.FindWithTag("Plane"));
        Assert.Equal("0", Game.TextViewScoreBestResult.text);
        Assert.Contains(Game.GetComponent<AudioSource>().clip, Game.AudioSourcesOrgan);
        Assert.True(Game.GetComponent<AudioSource>().isPlaying);

        // By 0.98 seconds after Play the camera has zoomed to 13, checked to three decimal places.
        Run("wait 0.98");
        Assert.Equal(13f, CameraSize, 3);

        // Two goals show "2" both in the running score and in the text of the final-loss panel.
        Run("touch Puck Gate", "touch Puck Gate");
        Assert.Equal("2", Game.TextViewScore.text);
        Assert.Equal("2", Game.TextViewScoreLoseFinish.text);
    }

    [Fact]
    public void AnEnemyTouchingThePlayerLoses()
    {
        Start();
        // One goal, then 3.1 seconds, is enough for an enemy to spawn as Enemy(Clone).
        Run("click Play", "touch Puck Gate", "wait 3.1");
        var enemy = GameObject.Find("Enemy(Clone)");
        Assert.Contains(enemy.GetComponent<SpriteRenderer>().sprite, EnemySpawnController.Initiates.Skins);

        // The first loss shows an interstitial ad and records the single goal as both the hockey
        // score and the total points.
        Assert.Contains("Interstitial ad shown", Run("touch Enemy(Clone) Player"));
        Assert.Equal(GameManager.State.Lose, Game.state);
        Assert.Equal(1, PrefabController.GetScoreForGameType(CONSTANTS.GameType.Hockey));
        Assert.Equal(1, PrefabController.GetAllPoints());
        Assert.True(Game.LoseOncePanel.activeSelf);
        Assert.False(Game.GameMenuPanel.activeSelf);
        Assert.Null(GameObject.Find("Player").GetComponent<PlayerController>().HockeyPuckCurrent);
        Assert.Equal(new[] { false, false }, GatesShown);
        // Compared with no tolerance, unlike the zoom check in the play test.
        Assert.Equal(13f, CameraSize);

        Run("click Menu");
        Assert.True(Game.RecordImage.enabled);

        Run("click Play");
        // A new run starts with no enemies left over from the lost one.
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<EnemyMovingScript>());
    }

    [Fact]
    public void ContinueAfterTheVideoAndTheNextLossIsFinal()
    {
        Start();
        Run("click Play", "touch Puck Gate", "wait 3.1", "touch Enemy(Clone) Player");
        // Moves the player off its start so the continue can be seen to put it back at (0, -6).
        GameObject.Find("Player").transform.localPosition = new Vector3(3, 2, 0);

        // Continuing shows a video ad and clears the enemies, then counts down 3, 2, 1, one step
        // per second. The state stays Lose until the third second, when the timer empties and play
        // resumes with both gates shown.
        Assert.Contains("Video ad shown", Run("click Continue"));
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<EnemyMovingScript>());
        Assert.True(Game.GameMenuPanel.activeSelf);
        Assert.Equal("3", Game.TextViewTimer.text);
        Run("wait 1");
        Assert.Equal("2", Game.TextViewTimer.text);
        Run("wait 1");
        Assert.Equal("1", Game.TextViewTimer.text);
        Assert.Equal(GameManager.State.Lose, Game.state);
        Run("wait 1");
        Assert.Equal(string.Empty, Game.TextViewTimer.text);
        Assert.Equal(GameManager.State.Game, Game.state);
        Assert.Equal(new[] { true, true }, GatesShown);
        var player = GameObject.Find("Player").transform.localPosition;
        Assert.Equal((0f, -6f), (player.x, player.y));

        // With the no-ads item set, the next loss shows no interstitial ad and opens the final
        // panel, and the total stays at 1.
        PrefabController.SetNoAdsItem(true);
        Assert.DoesNotContain("Interstitial", Run("wait 3.1", "touch Enemy(Clone) Player"));
        Assert.True(Game.LoseFinishPanel.activeSelf);
        Assert.Equal(1, PrefabController.GetAllPoints());
    }

    [Fact]
    public void BackToMenuRestoresTheMenuViewAndTheBackgroundTimer()
    {
        Start();
        var background = GameObject.Find("Background").GetComponent<SpriteRenderer>();
        // Escape during a run returns to the menu, which shows the first gate only and zooms the
        // camera out to 9.
        Run("click Play", "touch Puck Gate", "wait 4", "key Escape");
        Assert.Equal(GameManager.State.Menu, Game.state);
        Assert.Equal("0", Game.TextViewBestResult.text);
        Assert.True(Game.RecordImage.enabled);
        Assert.Equal(new[] { true, false }, GatesShown);
        Assert.Equal(9f, CameraSize, 3);
        Assert.True(Game.MainMenuPanel.activeSelf);

        // The background stays white 2 seconds after the return and has changed color by 5.5
        // seconds.
        Run("wait 2");
        Assert.Equal(Color.white, background.color);
        Run("wait 3.5");
        Assert.NotEqual(Color.white, background.color);
    }

    [Fact]
    public void PauseLosesAndTapPlays()
    {
        Start();
        // Unpause does nothing in the menu, Tap starts a run, and pausing then unpausing a run
        // ends it in Lose.
        Run("click Unpause");
        Assert.Equal(GameManager.State.Menu, Game.state);
        Run("click Tap");
        Assert.Equal(GameManager.State.Game, Game.state);
        Run("click Pause", "click Unpause");
        Assert.Equal(GameManager.State.Lose, Game.state);
    }
}
