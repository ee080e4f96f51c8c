// Stand-in for Unity's scene components: Transform, Camera, SpriteRenderer, AudioSource, Collider2D and the legacy Animation; nothing renders or plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    /// <summary>
    /// Each frame a playing clip sets the Transform properties its curves name; it stops after the last key.
    /// </summary>
    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        private AnimationClip playing;
        private double startedAt;

        public AnimationClip clip;
        public bool isPlaying { get { return playing != null; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationClip found;
            return clips.TryGetValue(name, out found) ? found : null;
        }

        public void RemoveClip(string clipName)
        {
            clips.Remove(clipName);
        }

        public bool Play()
        {
            return Begin(clip);
        }

        public bool Play(string animation)
        {
            return Begin(GetClip(animation));
        }

        private bool Begin(AnimationClip next)
        {
            if (next == null) return false;
            playing = next;
            startedAt = Host.now;
            return true;
        }

        private void Update()
        {
            if (playing == null) return;
            var time = (float)(Host.now - startedAt);
            playing.Apply(transform, time);
            if (time >= playing.length) playing = null;
        }
    }

    public class AnimationClip : Object
    {
        private readonly List<(string property, AnimationCurve curve)> curves = new List<(string property, AnimationCurve curve)>();

        internal float length { get { return curves.Max(binding => binding.curve.length); } }

        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            curves.Add((propertyName, curve));
        }

        internal void Apply(Transform transform, float time)
        {
            foreach (var binding in curves)
            {
                var position = transform.localPosition;
                if (binding.property == "localPosition.x") position.x = binding.curve.Evaluate(time);
                if (binding.property == "localPosition.y") position.y = binding.curve.Evaluate(time);
                transform.localPosition = position;
            }
        }
    }

    /// <summary>
    /// Valued by straight lines between its keys.
    /// </summary>
    public class AnimationCurve
    {
        private readonly SortedList<float, float> keys = new SortedList<float, float>();

        internal float length { get { return keys.Keys[keys.Count - 1]; } }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            var curve = new AnimationCurve();
            curve.AddKey(timeStart, valueStart);
            curve.AddKey(timeEnd, valueEnd);
            return curve;
        }

        public int AddKey(float time, float value)
        {
            if (keys.ContainsKey(time)) return -1;
            keys.Add(time, value);
            return keys.IndexOfKey(time);
        }

        public float Evaluate(float time)
        {
            if (time <= keys.Keys[0]) return keys.Values[0];
            for (var i = 1; i < keys.Count; i++)
            {
                if (time > keys.Keys[i]) continue;
                var share = (time - keys.Keys[i - 1]) / (keys.Keys[i] - keys.Keys[i - 1]);
                return keys.Values[i - 1] + share * (keys.Values[i] - keys.Values[i - 1]);
            }
            return keys.Values[keys.Count - 1];
        }
    }
}
