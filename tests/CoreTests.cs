using Assets.Scripts.Core;
using Assets.Scripts.Core.InternalControllers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SavedDataTests : EngineTest
{
    [Fact]
    public void StartsPointsBestScoresAndFirstDateAreSaved()
    {
        PlayerPrefs.SetInt(CONSTANTS.COUNTING_START + PrefabController.GetPreviousDay(), 7);
        PrefabController.AddCountingStart();
        PrefabController.AddCountingStart();
        Assert.Equal(2, PrefabController.GetCountingStart());
        Assert.Equal(2, PrefabController.GetCountingStartForToday());

        Assert.Equal(-1, PrefabController.GetScoreForGameType(CONSTANTS.GameType.Hockey));
        PrefabController.SetScoreForGameType(CONSTANTS.GameType.Hockey, 5);
        PrefabController.SetScoreForGameType(CONSTANTS.GameType.Hockey, 3);
        Assert.Equal(5, PrefabController.GetScoreForGameType(CONSTANTS.GameType.Hockey));
        Assert.Equal(8, PrefabController.GetAllPoints());

        Assert.True(PrefabController.SetFirstStartGameData());
        Assert.False(PrefabController.SetFirstStartGameData());
        Assert.Equal(PrefabController.GetToday(), PrefabController.GetFirstStartGameData());

        Assert.Equal(1f, PrefabController.GetMusicVolume());
        Assert.Equal(1f, PrefabController.GetNoislyVolume());
    }

    [Fact]
    public void NoAdsItemTurnsAdsOffOnlyOnceBought()
    {
        PrefabController.SetNoAdsItem(false);
        Assert.True(PrefabController.GetNoAdsItem());
        PrefabController.SetNoAdsItem(true);
        PrefabController.SetNoAdsItem(false);
        Assert.False(PrefabController.GetNoAdsItem());
    }
}

public class SoundButtonTests : EngineTest
{
    private static readonly Sprite On = new Sprite { name = "On" }, Off = new Sprite { name = "Off" };
    private static readonly Color Dim = new Color(1, 1, 1, 0.5f);

    private static Button SoundButton(ControllButton.ControllParametr parametr)
    {
        var gameObject = new GameObject(parametr.ToString());
        gameObject.AddComponent<Image>().sprite = On;
        var button = gameObject.AddComponent<ControllButton>();
        button.controllParametr = parametr;
        button.SpriteOn = On;
        button.SpriteOff = Off;
        button.ColorOff = Dim;
        return gameObject.GetComponent<Button>();
    }

    private static Button[] SoundScene()
    {
        Button[] buttons = null;
        Scene(() =>
        {
            new GameObject("Music").AddComponent<MusicController>();
            new GameObject("Noisly").AddComponent<NoislyController>();
            buttons = new[] { SoundButton(ControllButton.ControllParametr.Music), SoundButton(ControllButton.ControllParametr.Noisly), SoundButton(ControllButton.ControllParametr.All) };
        });
        return buttons;
    }

    [Fact]
    public void EachButtonSwitchesItsVolumesAndImage()
    {
        var buttons = SoundScene();

        buttons[0].onClick.Invoke();
        Assert.Equal(0f, MusicController.Initiates.GetVolume());
        Assert.Equal(0f, PrefabController.GetMusicVolume());
        Assert.Equal(1f, NoislyController.Initiates.GetVolume());
        Assert.Same(Off, buttons[0].image.sprite);
        Assert.Equal(Dim, buttons[0].image.color);

        buttons[1].onClick.Invoke();
        Assert.Equal(0f, PrefabController.GetNoislyVolume());

        buttons[2].onClick.Invoke();
        Assert.Equal(1f, PrefabController.GetMusicVolume());
        Assert.Equal(1f, PrefabController.GetNoislyVolume());
        Assert.Same(Off, buttons[2].image.sprite);

        buttons[0].onClick.Invoke();
        Assert.Equal(0f, MusicController.Initiates.GetVolume());
        Assert.Same(On, buttons[0].image.sprite);
        Assert.Equal(Color.white, buttons[0].image.color);
    }

    [Fact]
    public void MutedSoundStartsWithTheOffImageAndAllFollowsTheFirst()
    {
        PrefabController.SetNoislyVolume(0);
        var buttons = SoundScene();

        Assert.Same(Off, buttons[1].image.sprite);
        Assert.Same(Off, buttons[2].image.sprite);
        Assert.Equal(0f, MusicController.Initiates.GetVolume());
    }
}

public class PanelTests : EngineTest
{
    private static readonly Color Shade = new Color(0.2f, 0.3f, 0.4f, 1);

    [Fact]
    public void PanelsManagerShowsClosesAndKeepsTheFocus()
    {
        GameObject first = null, second = null;
        Scene(() =>
        {
            var manager = new GameObject("Panels").AddComponent<PanelsManager>();
            manager.Background = true;
            manager.BackgroundColor = Shade;
            first = new GameObject("First");
            second = new GameObject("Second");
            second.SetActive(false);
        });
        var panels = PanelsManager.Initiates;

        panels.Show(first);
        panels.Show(second);
        Assert.True(second.activeSelf);
        Assert.Equal(Shade, second.GetComponent<Image>().color);
        Assert.Same(second, panels.GetPanelOnFocuse());

        panels.EscapeHandler();
        Assert.False(second.activeSelf);
        Assert.Equal(new Color(0.2f, 0.3f, 0.4f, 0), second.GetComponent<Image>().color);
        Assert.Same(first, panels.GetPanelOnFocuse());

        panels.Close(first);
        Assert.Null(panels.GetPanelOnFocuse());
    }

    [Fact]
    public void ManifestationControllerAddsABackgroundOnlyWhenAsked()
    {
        GameObject plain = null, shaded = null;
        Scene(() =>
        {
            plain = new GameObject("Plain");
            shaded = new GameObject("Shaded");
        });

        ManifestationController.Initiates.DisplayPanel(false, Shade, plain);
        ManifestationController.Initiates.DisplayPanel(true, Shade, shaded);
        Assert.Null(plain.GetComponent<Image>());
        Assert.Equal(Shade, shaded.GetComponent<Image>().color);

        ManifestationController.Initiates.ClosePanel(true, Shade, shaded);
        Assert.False(shaded.activeSelf);
        Assert.Equal(0f, shaded.GetComponent<Image>().color.a);
        Assert.Equal(0.2f, shaded.GetComponent<Image>().color.r);
    }
}

public class MoveTests : EngineTest
{
    [Fact]
    public void PanelMovesOvershootSettleAndComeBack()
    {
        GameObject panel = null;
        Scene(() =>
        {
            panel = new GameObject("Panel");
            panel.AddComponent<RectTransform>();
            panel.AddComponent<Animation>();
        });
        var position = panel.GetComponent<RectTransform>();

        MoveController.Initiates.MoveSide(CONSTANTS.SIDE.LEFT, panel);
        Host.RunSeconds(0.6f);
        Assert.Equal(-2662.4f, position.anchoredPosition.x, 1);

        MoveController.Initiates.MoveSide(CONSTANTS.SIDE.RIGHT, panel);
        Host.RunSeconds(0.8f);
        Assert.Equal(-2560f, position.anchoredPosition.x, 1);
        Assert.False(panel.GetComponent<Animation>().isPlaying);

        MoveController.Initiates.MoveToShow(CONSTANTS.SIDE.LEFT, panel);
        Host.RunSeconds(1.4f);
        Assert.Equal(0f, position.anchoredPosition.x, 1);

        MoveController.Initiates.MoveSide(CONSTANTS.SIDE.DOWN, panel);
        Host.RunSeconds(1.4f);
        Assert.Equal(-1600f, position.anchoredPosition.y, 1);
    }
}

public class LevelTests : EngineTest
{
    private static void Empty()
    {
    }

    [Fact]
    public void LevelsLoadByIndexNameAndStepButNotPastTheEnds()
    {
        Host.StartScenes(("A", Empty), ("B", Empty), ("C", () => new GameObject("Menu").AddComponent<MenuManager>()));
        var levels = LevelController.Initiates;

        levels.LoadLevelById(2);
        Host.RunFrames(1);
        Assert.Equal(2, Application.loadedLevel);
        levels.LoadNextLevel();
        levels.LoadLevelById(3);
        Host.RunFrames(1);
        Assert.Equal(2, Application.loadedLevel);

        MenuManager.Initiates.LoadLevelById(1);
        Host.RunFrames(1);
        Assert.Equal(1, Application.loadedLevel);

        levels.LoadLevelByName("A");
        Host.RunFrames(1);
        levels.LoadPreviousLevel();
        Host.RunFrames(1);
        Assert.Equal(0, Application.loadedLevel);

        levels.LoadNextLevel();
        Host.RunFrames(1);
        Assert.Equal(1, Application.loadedLevel);
    }
}
