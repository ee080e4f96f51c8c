/*
 * Keeps one MusicController as the shared Initiates. It starts the source's current clip in Start
 * and stores its volume through PrefabController's music getter and setter.
 */
using Assets.Scripts.Core.InternalControllers;

namespace Assets.Scripts.Core
{
    /// <summary>
    /// The background music; its volume is PrefabController's music volume.
    /// </summary>
    public class MusicController : AudioController
    {
        public static MusicController Initiates;

        protected override void Awake()
        {
            // A second instance destroys only its component, not its GameObject, and still runs
            // base.Awake; Initiates keeps pointing at the first instance.
            if (Initiates == null) Initiates = this;
            else if (Initiates != this) Destroy(this);
            base.Awake();
        }

        // ReSharper disable once UnusedMember.Local
        private void Start()
        {
            _audioSource.Play();
        }

        protected override float LoadVolume()
        {
            return PrefabController.GetMusicVolume();
        }

        protected override void SaveVolume(float volume)
        {
            PrefabController.SetMusicVolume(volume);
        }
    }
}
