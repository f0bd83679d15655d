/*
 * Holds the animation-based game's settings, all fixed by the constructor and read-only afterwards
 * through private setters. The sound controller multiplies GroupsCount by MaxIconsPerGroup to get
 * how many icon positions it walks.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame
{
    public class AnimationBasedGameConfig : IAnimationBasedGameConfig
    {
        public uint IconsCount { get; private set; }
        public uint GroupsCount { get; private set; }
        public uint MaxIconsPerGroup { get; private set; }
        public uint AfterOutgoingAnimationDelay { get; private set; }
        public uint AfterStopAnimationdelay { get; private set; }
        public float Fps { get; private set; }

        /// <summary>
        /// Copies each argument to its property unchanged, with no range checks, so zero counts or
        /// a zero frame rate are stored as given.
        /// </summary>
        public AnimationBasedGameConfig(uint iconsCount, uint groupsCount, uint maxIconsPerGroup,
            uint afterOutgoingAnimationDelay, uint afterStopAnimationdelay, float fps)
        {
            IconsCount = iconsCount;
            GroupsCount = groupsCount;
            MaxIconsPerGroup = maxIconsPerGroup;
            AfterOutgoingAnimationDelay = afterOutgoingAnimationDelay;
            AfterStopAnimationdelay = afterStopAnimationdelay;
            Fps = fps;
        }
    }
}
