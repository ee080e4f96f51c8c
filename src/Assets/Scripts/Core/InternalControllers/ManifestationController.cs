/*
 * Shows and hides UI panels with the same logic as DisplayController. An optional background Image
 * is created or tinted before the panel is activated, and on close its alpha is zeroed before the
 * panel is deactivated. The static instance is created when the class loads, and the constructor
 * keeps that first one.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Core.InternalControllers
{
    public class ManifestationController
    {
        private static ManifestationController _initiates = new ManifestationController();

        public static ManifestationController Initiates
        {
            get { return _initiates; }
            set
            {
                _initiates = value;
            }
        }

        public static ManifestationController GetManifestationController()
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
                // Only alpha is cleared, so a later DisplayPanel call with background set makes
                // the panel visible again by assigning a full color.
                if (image != null) image.color *= new Color(1, 1, 1, 0);
            }

            panel.SetActive(false);
        }

        public ManifestationController()
        {
            if (_initiates == null) _initiates = this;
        }
    }
}
