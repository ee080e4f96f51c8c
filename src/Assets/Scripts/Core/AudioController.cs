/*
 * Wraps the AudioSource on the same GameObject so subclasses only choose where the volume is
 * stored. Awake copies the stored volume into the source. Each SetVolume writes the source first
 * and then hands the value to SaveVolume. Play by name looks a clip up in AudioClips, while Stop,
 * Continue and the clip overload act on the source directly.
 */
using System.Collections.Generic;
using Assets.Scripts.Core.Interfaces;
using UnityEngine;

namespace Assets.Scripts.Core
{
    /// <summary>
    /// An IAudioSource over the AudioSource beside it; the subclass says where its volume is saved.
    /// </summary>
    [RequireComponent(typeof(AudioSource))]
    public abstract class AudioController : MonoBehaviour, IAudioSource
    {
        public List<AudioClip> AudioClips = new List<AudioClip>();
        protected AudioSource _audioSource;

        protected abstract float LoadVolume();
        protected abstract void SaveVolume(float volume);

        protected virtual void Awake()
        {
            // Subclasses must call base.Awake: until it runs, _audioSource is null and every other
            // member fails.
            _audioSource = GetComponent<AudioSource>();
            _audioSource.volume = LoadVolume();
        }

        // On becomes 0 and off becomes 1.
        public void SwitchVolume()
        {
            // Any volume above zero counts as on: 0.4 becomes 0, and 0 becomes 1, so a partial
            // volume is not restored.
            SetVolume(GetVolume() > 0 ? 0 : 1);
        }

        public void SetVolume(float volume)
        {
            _audioSource.volume = volume;
            SaveVolume(volume);
        }

        public float GetVolume()
        {
            return _audioSource.volume;
        }

        public void Stop()
        {
            _audioSource.Stop();
        }

        public void Continue()
        {
            _audioSource.Play();
        }

        public void Play(string nameAudioClip)
        {
            // Names are compared exactly and the first matching clip wins; an empty list gives the
            // source a null clip.
            Play(AudioClips.Find(clip => clip.name == nameAudioClip));
        }

        public void Play(AudioClip audioClipForPlay)
        {
            _audioSource.clip = audioClipForPlay;
            _audioSource.Play();
        }
    }
}
