/*
 * Turns one line of text into one host event, then describes the game as a player would see it.
 * Handle splits the line on spaces. Its first word picks the kind of event, and the later words
 * name a GameObject, a KeyCode or a number of seconds. It fires the event through a Button's
 * listeners or through Host, then lets simulated time pass. View gathers what is on screen into
 * one text: the loaded scene and the loading bar, and, once a GameManager instance exists, the
 * Runner's state, labels, open panels and sound buttons. The caller prints that text after each
 * event.
 */
using System;
using System.Globalization;
using System.Linq;
using Assets.Scripts.Core;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host events that the start reads, and what a player would see after each.
/// </summary>
public static class Events
{
    /// <summary>
    /// Runs one event; click, key and touch take one frame, wait as many as its seconds. Returns what
    /// went wrong, or null.
    /// </summary>
    public static string Handle(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A name is only the second word and is empty when the line has one word, so names with
        // spaces can't be reached: "click Main Camera" looks for an object called "Main".
        var name = words.Length > 1 ? words[1] : string.Empty;
        KeyCode key;
        float seconds;
        switch (words.Length > 0 ? words[0] : string.Empty)
        {
            case "click":
                var clicked = GameObject.Find(name);
                var button = clicked == null ? null : clicked.GetComponent<Button>();
                // A missing object and an object without a Button both give this message, because
                // clicked is null in the first case and button is null in both.
                if (button == null) return "no button " + name;
                button.onClick.Invoke();
                break;
            case "key":
                // Enum.TryParse is case-sensitive and also accepts a number, so "key Space" and
                // "key 32" both parse, while "key space" fails.
                if (!Enum.TryParse(name, out key)) return "no key " + name;
                Host.PressKey(key);
                break;
            case "touch":
                var first = GameObject.Find(name);
                // A touch needs two names; with only "touch A", second stays null and the check
                // below reports the whole line.
                var second = words.Length > 2 ? GameObject.Find(words[2]) : null;
                if (first == null || second == null) return "nothing to touch: " + line;
                Host.Touch(first, second);
                break;
            case "wait":
                if (!float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "no number of seconds: " + line;
                // RunSeconds rounds to whole frames of 0.02 s: "wait 1" runs 50 frames, and "wait
                // 0.01" gives 0.5, which Math.Round takes to 0, so no frame runs.
                Host.RunSeconds(seconds);
                // Returns here so the wait isn't followed by the extra frame the other events get.
                return null;
            default:
                return "unknown event: " + line;
        }
        // The one frame lets a pressed key reach Input.GetKeyDown and lets Update react to a click
        // or touch before View reads the scene.
        Host.RunFrames(1);
        return null;
    }

    public static string View()
    {
        // loadedLevel indexes Scenes.Names in build order: 0 gives "Loading", 1 gives "Runner".
        var view = "scene " + Scenes.Names[Application.loadedLevel];
        var bar = GameObject.Find("ProgressBar");
        // The invariant culture keeps the decimal point fixed on any machine; a fill of 0.5 prints
        // as "0.50".
        if (bar != null) view += FormattableString.Invariant($" | loading bar {bar.GetComponent<Image>().fillAmount:0.00}");
        var game = GameManager.Initiates;
        // Without a GameManager instance the view stops here. Every object read below is built
        // only by the Runner scene.
        if (game == null) return view;

        var gates = Scenes.Gates;
        var player = GameObject.FindWithTag("Player").transform.localPosition;
        // "0.##" drops trailing zeros, so a size of 9 prints "9" and 4.5 prints "4.5". The gate
        // count covers hidden gates too, because Scenes.Gates holds both.
        view += FormattableString.Invariant($" | state {game.state} | camera {GameObject.FindWithTag("MainCamera").GetComponent<Camera>().orthographicSize:0.##}")
            + $" | gates shown {gates.Count(gate => gate.activeSelf)} of {gates.Length} | enemies {Object.FindObjectsOfType<EnemyMovingScript>().Length}"
            + FormattableString.Invariant($" | player ({player.x:0.##}, {player.y:0.##}) | record image {(game.RecordImage.enabled ? "shown" : "hidden")}")
            + " | background " + GameObject.Find("Background").GetComponent<SpriteRenderer>().color;
        view += "\nlabels: " + string.Join(", ", Object.FindObjectsOfType<Text>().Select(text => text.gameObject.name + " \"" + text.text + "\""));
        view += "\npanels open: " + string.Join(", ", GameObject.FindGameObjectsWithTag("Panel").Where(panel => panel.activeSelf).Select(panel => panel.name));
        // Each button's sprite name tells its state, since SoundButton names the sprites NameOn
        // and NameOff, e.g. "Music MusicOn".
        view += "\nsound buttons: " + string.Join(", ", Object.FindObjectsOfType<ControllButton>().Select(button => button.gameObject.name + " " + button.GetComponent<Image>().sprite.name))
            + FormattableString.Invariant($" | music volume {MusicController.Initiates.GetVolume()}, sound volume {NoislyController.Initiates.GetVolume()}");
        return view;
    }
}
