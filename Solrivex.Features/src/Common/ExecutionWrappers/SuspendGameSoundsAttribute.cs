using System;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    /// <summary>
    /// Attribute can be used for suspend game sounds in a game 
    /// </summary>
    public class SuspendGameSoundsAttribute : Attribute
    {
        /// <summary>
        /// Volume of sounds while suspending
        /// </summary>
        public float SoundVolume { get; }
        /// <summary>
        /// Duration of fade in milliseconds
        /// </summary>
        public int FadeDuration { get; }
        
        /// <summary>
        /// A volume of 0 with a 300 ms fade silences slot sounds over that time by default.
        /// </summary>
        public SuspendGameSoundsAttribute(float soundVolume = 0, int fadeDuration = 300)
        {
            SoundVolume = soundVolume;
            FadeDuration = fadeDuration;
        }
    }
}
