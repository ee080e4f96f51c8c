// Stand-in for Unity's player loop and static services (Application, Time, Input, PlayerPrefs, Random, Debug), with the host part that the start and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's part: registers scenes, runs frames of simulated time, presses keys and reports 2D contacts.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Unity's deltaTime changes from frame to frame; here every frame is exactly 0.02 seconds
        /// of simulated time.
        /// </summary>
        public const float FrameSeconds = 0.02f;
        internal const double Epsilon = 1e-4;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Routine> invokes = new List<Routine>();
        internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static long frames;
        internal static bool building;
        internal static int loadedLevel, pendingLevel = -1;

        internal static double now { get { return frames * 0.02; } }

        /// <summary>
        /// Clears everything, kept objects too, registers the scenes in build order and loads the first.
        /// </summary>
        public static void StartScenes(params (string name, Action build)[] sceneList)
        {
            foreach (var gameObject in objects.ToList()) Object.Destroy(gameObject);
            routines.Clear();
            invokes.Clear();
            loading.Clear();
            pressed.Clear();
            frames = 0;
            pendingLevel = -1;
            scenes.Clear();
            scenes.AddRange(sceneList);
            Load(0);
        }

        public static void RunFrames(int count)
        {
            for (var i = 0; i < count; i++) Frame();
        }

        public static void RunSeconds(float seconds)
        {
            RunFrames((int)Math.Round(seconds / FrameSeconds));
        }

        // Input.GetKeyDown sees the key in the next frame.
        public static void PressKey(KeyCode key)
        {
            pressed.Add(key);
        }

        // Each object's scripts get OnTriggerEnter2D with the other one's Collider2D.
        public static void Touch(GameObject first, GameObject second)
        {
            Contact(first, second);
            Contact(second, first);
        }

        private static void Contact(GameObject target, GameObject other)
        {
            var collider = other.GetComponent<Collider2D>();
            // Unity sends OnTriggerEnter2D only when a trigger collider and a Rigidbody2D are
            // involved; here Touch sends it whatever the components.
            foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToList()) behaviour.Send("OnTriggerEnter2D", collider);
        }

        internal static int SceneIndex(string name)
        {
            var index = scenes.FindIndex(scene => scene.name == name);
            if (index < 0) Debug.Log("Error: scene '" + name + "' couldn't be loaded: it is not registered");
            return index;
        }

        private static void Load(int index)
        {
            foreach (var gameObject in objects.Where(o => !o.kept).ToList()) Object.Destroy(gameObject);
            loadedLevel = index;
            building = true;
            try
            {
                scenes[index].build();
            }
            finally
            {
                building = false;
            }
            foreach (var gameObject in objects.ToList()) gameObject.Wake();
        }

        private static List<Behaviour> Running()
        {
            return objects.Where(o => o.active).SelectMany(o => o.components).OfType<Behaviour>().Where(b => b.enabled).ToList();
        }

        private static void Frame()
        {
            frames++;
            down = pressed;
            pressed = new HashSet<KeyCode>();
            foreach (var behaviour in Running())
            {
                if (behaviour.started || behaviour == null) continue;
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in Running())
                if (behaviour.started && behaviour != null) behaviour.Send("Update");
            foreach (var routine in routines.ToList()) routine.Step();
            foreach (var call in invokes.Where(call => call.wakeAt <= now + Epsilon).ToList())
            {
                invokes.Remove(call);
                if (call.owner != null) call.owner.Send(call.method);
            }
            foreach (var operation in loading.ToList()) operation.Advance();
            if (pendingLevel < 0) return;
            var level = pendingLevel;
            pendingLevel = -1;
            Load(level);
        }
    }

    /// <summary>
    /// A running coroutine, or a pending Invoke. Waits for seconds count in simulated time from the end
    /// of the wait before, so waits shorter than a frame add up as they would at a higher frame rate.
    /// </summary>
    internal sealed class Routine
    {
        internal MonoBehaviour owner;
        internal IEnumerator body;
        internal string method;
        internal double clock, wakeAt;
        private long resumedFrame = -1;

        internal bool Resume()
        {
            resumedFrame = Host.frames;
            if (!body.MoveNext()) return false;
            var wait = body.Current as WaitForSeconds;
            if (wait != null) wakeAt = clock + wait.seconds;
            return true;
        }

        internal void Step()
        {
            while (true)
            {
                if (owner == null || !owner.gameObject.activeSelf)
                {
                    Host.routines.Remove(this);
                    return;
                }
                var operation = body.Current as AsyncOperation;
                if (body.Current is WaitForSeconds)
                {
                    if (wakeAt > Host.now + Host.Epsilon) return;
                    clock = wakeAt;
                }
                else if (operation != null ? !operation.isDone : resumedFrame == Host.frames) return;
                else clock = Host.now;
                if (Resume()) continue;
                Host.routines.Remove(this);
                return;
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int level;
        public float progress { get; private set; }
        public bool isDone { get; private set; }

        // The progress grows over a few frames; then the scene loads at the end of the frame.
        internal void Advance()
        {
            progress = Math.Min(1f, progress + 0.25f);
            if (progress < 1f) return;
            isDone = true;
            Host.loading.Remove(this);
            Host.pendingLevel = level;
        }
    }

    public static class Application
    {
        public static bool runInBackground = true;

        public static int levelCount { get { return Host.scenes.Count; } }
        public static int loadedLevel { get { return Host.loadedLevel; } }

        /// <summary>
        /// Unity reports the player the game runs as, such as Android on a phone; here it is a
        /// desktop player chosen by the host's operating system.
        /// </summary>
        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                var language = CultureInfo.GetCultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
                SystemLanguage found;
                return Enum.TryParse(language, out found) ? found : SystemLanguage.Unknown;
            }
        }

        public static void LoadLevel(int index)
        {
            if (index >= 0 && index < levelCount) Host.pendingLevel = index;
            else Debug.Log("Error: scene " + index + " couldn't be loaded: it is not registered");
        }

        public static void LoadLevel(string name)
        {
            var index = Host.SceneIndex(name);
            if (index >= 0) Host.pendingLevel = index;
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            var operation = new AsyncOperation { level = Host.SceneIndex(name) };
            if (operation.level >= 0) Host.loading.Add(operation);
            return operation;
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return Host.FrameSeconds; } }
        public static float time { get { return (float)Host.now; } }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.down.Contains(key);
        }
    }

    /// <summary>
    /// Kept in memory for the process.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // Unity's float Range can return max itself; here the fraction comes from NextDouble,
            // which stays below 1.
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
