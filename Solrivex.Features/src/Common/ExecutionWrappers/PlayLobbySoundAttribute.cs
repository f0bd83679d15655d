/*
 * Marks an executable for PlayLobbySoundExecutionWrapper with the lobby sound volume to use while
 * it runs (default 1) and a fade duration, where 0 means the change applies at once.
 */
using System;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public class PlayLobbySoundAttribute : Attribute
    {
        public float LobbySoundVolume { get; private set; }
        public int FadeDuration { get; private set; }

        public PlayLobbySoundAttribute(float lobbySoundVolume = 1f, int fadeDuration = 0)
        {
            LobbySoundVolume = lobbySoundVolume;
            FadeDuration = fadeDuration;
        }
    }
}
