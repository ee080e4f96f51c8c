/*
 * Shows and hides UI panels and can tint an Image on the panel as its background. The static field
 * builds the instance when the class loads, and the constructor registers itself only while none
 * is set, so later instances don't replace it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Core.InternalControllers
{
    public class DisplayController
    {
        private static DisplayController _initiates = new DisplayController();
        public static DisplayController Initiates
        {
            get { return _initiates; }
            set
            {
                _initiates = value;
            }
        }

        public static DisplayController GetDisplayController()
        {
            return _initiates;
        }

        public void DisplayPanel(bool background, Color backgroundColor, GameObject panel)
        {
            if (background)
            {
                var image = panel.GetComponent<Image>();
                if (image == null)
                {
                    // A panel without an Image gets one, so the background color has something to
                    // paint.
                    image = (Image)panel.AddComponent(typeof(Image));
                }

                image.color = backgroundColor;
            }

            panel.SetActive(true);
        }

        public void ClosePanel(bool background, Color backgroundColor, GameObject panel)
        {
            if (background)
            {
                var image = panel.GetComponent<Image>();
                // Multiplying by (1,1,1,0) keeps the RGB but zeroes alpha, e.g. (0,0,0,0.8)
                // becomes (0,0,0,0).
                if (image != null) image.color *= new Color(1, 1, 1, 0);
            }

            panel.SetActive(false);
        }

        public DisplayController()
        {
            if (_initiates == null) _initiates = this;
        }
    }
}
