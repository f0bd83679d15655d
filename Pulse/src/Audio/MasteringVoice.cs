/*
 * Voice whose volume changes are reported through the VolumeChange event rather than applied here.
 */
using System;

namespace Pulse.Audio
{
    public class MasteringVoice : AudioVoice
    {
        public MasteringVoice(AudioDevice device) : base(device) { }

        protected override void SetVolume(float volume)
        {
            VolumeChange?.Invoke(volume);
        }

        public event Action<float> VolumeChange;
    }
}
