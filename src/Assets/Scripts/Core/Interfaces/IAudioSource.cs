/*
 * Audio control contract: read, set or toggle volume, stop and resume, and play a clip by name or
 * by object.
 */
using UnityEngine;

namespace Assets.Scripts.Core.Interfaces
{
    public interface IAudioSource
    {
        void SwitchVolume();
        void SetVolume(float volume);
        float GetVolume();

        void Stop();
        void Continue();

        void Play(string nameAudioClip);
        void Play(AudioClip audioClipForPlay);
    }
}
