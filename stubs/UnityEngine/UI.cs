// Stand-in for Unity's UnityEngine.UI and UnityEngine.Events: Image, Text, Button and UnityEvent; nothing is drawn.
using System;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        private float fill = 1;

        public Sprite sprite;
        public Color color = Color.white;

        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }

        // Nothing to size here.
        public void SetNativeSize()
        {
        }
    }

    public class Text : Behaviour
    {
        public string text = string.Empty;
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();

        public Image image { get { return GetComponent<Image>(); } }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            if (calls != null) calls();
        }
    }
}
