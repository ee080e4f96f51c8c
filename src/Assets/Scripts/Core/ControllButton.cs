/*
 * Connects a UI button to the music controller, the noise controller or both, as chosen by
 * controllParametr, and toggles them together. Start collects the sources and makes every source
 * match the first one's on or off state. When that first source is silent, Start also flips the
 * button art once. After that, each click swaps the sprite and color and calls SwitchVolume on
 * every collected source.
 */
using System.Collections.Generic;
using Assets.Scripts.Core.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Core
{
	[RequireComponent(typeof (Button))]
	public class ControllButton : MonoBehaviour{
	
	public enum ControllParametr{
		Music,
		Noisly,
		All
	}

        //спрайты и цвета для вкл выкл
        public Sprite SpriteOn, SpriteOff;
        /// <summary>
        /// With both colors left at the white default, the color swap has no visible effect and
        /// only the sprites change.
        /// </summary>
        public Color ColorOn = Color.white, ColorOff = Color.white;
        private List<IAudioSource> _audioSource;
        public ControllParametr controllParametr;
        private Button _button;

	//запуск 
        // ReSharper disable once UnusedMember.Local
        private void Start() {
            _audioSource = new List<IAudioSource>();
            _button = GetComponent<Button>();

            switch (controllParametr)
            {
                case ControllParametr.Music:
                    _audioSource.Add(MusicController.Initiates);
                    break;
                case ControllParametr.Noisly:
                    _audioSource.Add(NoislyController.Initiates);
                    break;
                case ControllParametr.All:
                    _audioSource.Add(NoislyController.Initiates);
                    _audioSource.Add(MusicController.Initiates);
                    break;
                // ReSharper disable once RedundantEmptySwitchSection
                default:
                    break;
            }

            _button.onClick.AddListener(SwtichButton);
            // The first source decides the shared state: a source whose on or off state differs
            // gets the first one's volume, e.g. music at 0.5 and noise at 0 leaves both at 0.5.
            var vl = _audioSource[0].GetVolume() > 0;

            foreach (var vs  in  _audioSource)
            {
                if (vs.GetVolume() > 0 != vl) vs.SetVolume(_audioSource[0].GetVolume());
            }

            if (!vl) SwtichImage();
        }

        //смена изображения
        private void SwtichImage() {
            _button.image.sprite = _button.image.sprite.Equals(SpriteOff)?SpriteOn:SpriteOff;
            _button.image.color = _button.image.color.Equals(ColorOff)?ColorOn:ColorOff;
        }

        //смена состояния кнопки
        public void SwtichButton()
        {
            SwtichImage();

            foreach (var item in _audioSource)
            {
                item.SwitchVolume();
            }
        }
	}
}
