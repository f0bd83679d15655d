/*
 * Extends the slot game config with the settings an animation-driven reel engine needs: icon and
 * group counts, a per-group icon limit, delays after outgoing and stop animations, and a frame
 * rate.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents {
    public interface IAnimationBasedGameConfig : ISlotGameConfig {
        uint IconsCount { get; }
        uint GroupsCount { get; }
        uint MaxIconsPerGroup { get; }
        uint AfterOutgoingAnimationDelay { get; }
        /// <summary>
        /// The property name keeps a lowercase "delay", so implementers must match that spelling
        /// exactly.
        /// </summary>
        uint AfterStopAnimationdelay { get; }
        float Fps { get; }
    }
}
