using System;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    /// <summary>
    /// Attribute can be used for suspend lobby sounds 
    /// </summary>
    public class SuspendLobbySoundsAttribute : Attribute
    {
        /// <summary>
        /// Volume kept while suspended; 0 (the default) makes the wrapper pause lobby sound instead
        /// of fading it.
        /// </summary>
        public float LobbySoundVolume { get; private set; }

        /// <summary>
        /// Duration of fade in milliseconds
        /// </summary>
        public int FadeDuration { get; private set; }

        /// <summary>
        /// Pause in milliseconds before starting fade
        /// </summary>
        public int PauseBeforeFade { get; private set; }

        /// <summary>
        /// Defaults: silence, a 300 ms fade, started 300 ms after the operation begins.
        /// </summary>
        public SuspendLobbySoundsAttribute(float lobbySoundVolume = 0, int fadeDuration = 300, int pauseBeforeFade = 300)
        {
            LobbySoundVolume = lobbySoundVolume;
            FadeDuration = fadeDuration;
            PauseBeforeFade = pauseBeforeFade;
        }
    }
}
