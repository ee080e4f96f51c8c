/*
 * Keeps one NoislyController as the shared Initiates and stores its volume through
 * PrefabController's noisly getter and setter. Unlike MusicController it has no Start, so it plays
 * only when Play is called.
 */
using Assets.Scripts.Core.InternalControllers;

namespace Assets.Scripts.Core
{
    /// <summary>
    /// The sound effects; its volume is PrefabController's noisly volume.
    /// </summary>
    public class NoislyController : AudioController
    {
        public static NoislyController Initiates;

        protected override void Awake()
        {
            if (Initiates == null) Initiates = this;
            else if (Initiates != this) Destroy(this);
            base.Awake();
        }

        protected override float LoadVolume()
        {
            return PrefabController.GetNoislyVolume();
        }

        protected override void SaveVolume(float volume)
        {
            PrefabController.SetNoislyVolume(volume);
        }
    }
}
