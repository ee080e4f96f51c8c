/*
 * Builds in code the game's two scenes and registers them with Host in build order, so Loading has
 * index 0 and Runner index 1. Each Build method makes GameObjects through Make, adds components
 * and sets the fields an inspector would hold. Buttons are wired by adding listeners that call the
 * game's methods. Host runs a builder while it loads a scene and wakes the new objects only after
 * the builder returns, so every reference set here is in place first. BuildRunner also fills Gates
 * for Events.View.
 */
using System.Collections.Generic;
using Assets.Scripts.Core;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The scenes as the Unity editor would hold them, built from code, with their inspector values and
/// button wiring. The start and the tests load them through Open.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order is the build order: Events.View turns Application.loadedLevel into a name through
    /// this array, and Open registers Names[0] first, so Loading is the scene loaded at start.
    /// </summary>
    public static readonly string[] Names = { "Loading", "Runner" };

    // The Runner's gates, hidden ones too, as the editor's hierarchy shows them.
    public static GameObject[] Gates;

    public static void Open()
    {
        // StartScenes clears every object and loads the first pair, so calling Open again restarts
        // from the Loading scene.
        Host.StartScenes((Names[0], BuildLoading), (Names[1], BuildRunner));
    }

    private static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        // Objects made with active false start hidden, such as the closed panels and the enemy
        // template.
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.SetActive(active);
        return gameObject;
    }

    private static Sprite Art(string name)
    {
        // The sprite carries only a name, which is enough for View to tell which art a button
        // shows.
        return new Sprite { name = name };
    }

    private static Text Label(string name)
    {
        return Make(name).AddComponent<Text>();
    }

    private static void Button(string name, params UnityAction[] handlers)
    {
        var gameObject = Make(name);
        gameObject.AddComponent<Image>();
        var button = gameObject.AddComponent<Button>();
        foreach (var handler in handlers) button.onClick.AddListener(handler);
    }

    private static void SoundButton(string name, ControllButton.ControllParametr parametr)
    {
        var gameObject = Make(name);
        // The chained assignment gives the Image and SpriteOn the same new sprite, so each sound
        // button starts showing its "On" art, e.g. "MusicOn".
        var sprite = gameObject.AddComponent<Image>().sprite = Art(name + "On");
        var button = gameObject.AddComponent<ControllButton>();
        button.controllParametr = parametr;
        button.SpriteOn = sprite;
        button.SpriteOff = Art(name + "Off");
        // White at half alpha.
        button.ColorOff = new Color(1, 1, 1, 0.5f);
    }

    private static GameObject Gate(bool firstGate)
    {
        // Both gates share the name and tag "Gate" and start at y 10.
        var gate = Make("Gate", "Gate");
        gate.AddComponent<Collider2D>();
        gate.AddComponent<GatePuckDetector>().FirstGate = firstGate;
        gate.transform.localPosition = new Vector3(0, 10, 0);
        return gate;
    }

    private static void BuildLoading()
    {
        var bar = Make("ProgressBar").AddComponent<Image>();
        // The bar starts empty, so View prints "0.00" until something fills it.
        bar.fillAmount = 0;
        Make("Loading").AddComponent<LoadingController>().ImageProgressBar = bar;
    }

    private static void BuildRunner()
    {
        Make("Main Camera", "MainCamera").AddComponent<Camera>().orthographicSize = 9;
        var puck = Make("Puck", "Puck");
        puck.AddComponent<Collider2D>();
        var player = Make("Player", "Player");
        player.AddComponent<Collider2D>();
        // The player starts out holding the puck.
        player.AddComponent<PlayerController>().HockeyPuckCurrent = puck;
        player.transform.localPosition = new Vector3(0, -6, 0);
        // Gates[0] is the first gate; only Gates[1] is handed to the gate spawner below, which
        // moves it along x.
        Gates = new[] { Gate(true), Gate(false) };
        Make("Plane", "Plane");

        var background = Make("Background");
        var colors = background.AddComponent<BackgroundSpawnArea>();
        colors.Background = background.AddComponent<SpriteRenderer>();
        // BackgroundSpawnArea starts at index 0 and steps before it paints, so after about 5 s the
        // renderer turns light blue, after about 10 s peach, and after about 15 s back to white.
        colors.Colors = new List<Color> { Color.white, new Color(0.7f, 0.85f, 1, 1), new Color(1, 0.85f, 0.7f, 1) };
        colors.ColorChangeInterval = 5;

        // The enemy is an inactive template: Host runs only active objects, so it gets no Update
        // or Start. The spawner shows only its copies, by calling SetActive(true) on each one.
        var enemy = Make("Enemy", "Enemy", false);
        enemy.AddComponent<SpriteRenderer>();
        enemy.AddComponent<Collider2D>();
        enemy.AddComponent<EnemyMovingScript>();
        var enemies = Make("EnemySpawner").AddComponent<EnemySpawnController>();
        enemies.EnemyPrefab = enemy;
        // Spawned enemies get a null sprite until ReSkin has picked one of these three.
        enemies.Skins = new List<Sprite> { Art("SkinRed"), Art("SkinBlue"), Art("SkinGreen") };
        enemies.SpawnInterval = 3;
        enemies.SpawnMinX = -5;
        enemies.SpawnMaxX = 5;
        // Enemies appear on the line y 12 at an x between -5 and 5.
        enemies.SpawnY = 12;
        var gates = Make("GateSpawner").AddComponent<GateSpawnController>();
        gates.Gate = Gates[1];
        gates.MinX = -4;
        gates.MaxX = 4;

        var panels = Make("PanelsManager").AddComponent<PanelsManager>();
        // Each panel is shown and closed with a black backdrop at half alpha, passed on to
        // DisplayController.
        panels.Background = true;
        panels.BackgroundColor = new Color(0, 0, 0, 0.5f);
        // The interstitial client reads this id when SocialController wakes; with a null id it
        // would never count as loaded.
        Make("SocialController").AddComponent<SocialController>().InterstitialAdUnitId = "interstitial-after-loss";
        // Reads the AudioSource that AddComponent must already have put beside the controller, as
        // AudioController requires one.
        Make("MusicController").AddComponent<MusicController>().GetComponent<AudioSource>().clip = new AudioClip { name = "Theme" };
        Make("NoislyController").AddComponent<NoislyController>();
        Make("MenuManager").AddComponent<MenuManager>();

        var game = Make("GameManager").AddComponent<GameManager>();
        game.SpriteRendererForDeath = Make("Death").AddComponent<SpriteRenderer>();
        // The death overlay starts fully transparent.
        game.SpriteRendererForDeath.color = new Color(1, 1, 1, 0);
        game.AudioSourcesOrgan = new List<AudioClip> { new AudioClip { name = "Organ1" }, new AudioClip { name = "Organ2" }, new AudioClip { name = "Organ3" } };
        game.TextViewScore = Label("Score");
        game.TextViewScoreLoseOnce = Label("LoseOnceScore");
        game.TextViewScoreLoseFinish = Label("LoseFinishScore");
        game.TextViewScoreBestResult = Label("BestResultScore");
        game.TextViewBestResult = Label("BestResult");
        game.TextViewTimer = Label("Timer");
        game.RecordImage = Make("Record").AddComponent<Image>();
        // The record image starts hidden; View reports it as "hidden" until the game enables it.
        game.RecordImage.enabled = false;
        // The "Panel" tag lets View list which panels are open; of the four, only the main menu
        // starts active.
        game.GameMenuPanel = Make("GameMenuPanel", "Panel", false);
        game.LoseOncePanel = Make("LoseOncePanel", "Panel", false);
        game.LoseFinishPanel = Make("LoseFinishPanel", "Panel", false);
        game.MainMenuPanel = Make("MainMenuPanel", "Panel");
        game.BackgroundAnimation = background.AddComponent<Animation>();

        // The listeners run in the order given: the game starts, then the main menu closes and the
        // game menu opens.
        Button("Play", game.Play, () => panels.Close(game.MainMenuPanel), () => panels.Show(game.GameMenuPanel));
        Button("Continue", game.TryToContiniuePlay);
        // Menu closes both lose panels, whichever of them is open, before it shows the main menu.
        Button("Menu", game.FinishGame, () => panels.Close(game.LoseOncePanel), () => panels.Close(game.LoseFinishPanel), () => panels.Show(game.MainMenuPanel));
        Button("Pause", game.Pause);
        Button("Unpause", game.UnpauseToLose);
        Button("Tap", game.TapToTapImage);
        SoundButton("Music", ControllButton.ControllParametr.Music);
        SoundButton("Sound", ControllButton.ControllParametr.Noisly);
        SoundButton("All", ControllButton.ControllParametr.All);

        Make("GameServices").AddComponent<GooglePlayGamesServicesManager>();
        var menu = Make("MenuController").AddComponent<MenuController>();
        Button("Achievements", menu.ShowAchievements);
        Button("Leaderboard", menu.ShowLeaderboard);
        Button("Restore", menu.RestorePurchases);

        var title = Make("Title").AddComponent<MultyLanguageText>();
        title.EnglishLanguage = "Hockey runner";
        title.RussianLanguage = "Хоккейный забег";
        var logo = Make("Logo").AddComponent<MultyLanguageImage>();
        logo.EnglishLanguage = Art("LogoEnglish");
        logo.RussianLanguage = Art("LogoRussian");
        var rateUs = Make("RateUs");
        rateUs.AddComponent<Text>().text = "Rate us on Google Play";
        rateUs.AddComponent<HidePlatformDependent>().platform = RuntimePlatform.Android;
    }
}
