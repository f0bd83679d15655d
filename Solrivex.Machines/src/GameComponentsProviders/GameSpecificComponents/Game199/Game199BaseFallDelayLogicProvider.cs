/*
 * Builds the per-reel fall delays for Game199's collapsing reels. The constructor reads the reel,
 * collapsing-spin and game configs and the fast-spin provider from the service container, and
 * GetReelFallDelay uses the reel count and the fast-spin flag to stagger reels 50 apart or drop
 * them all at once.
 */
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game199BaseFallDelayLogicProvider : IFallDelayLogicProvider
    {
        protected readonly InternalReelsConfig _reelsConfig;
        protected readonly CollapsingSpinConfig _collapsingSpinConfig;
        private Game199Constants _customConfig;
        private GameTimeAccelerationProvider _fastSpinsProvider;

        protected readonly Random _random = new Random();

        public Game199BaseFallDelayLogicProvider(ServiceContainer container)
        {
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _customConfig = container.GetService<Game199Constants>();
            // The cast throws InvalidCastException if the registered game config is not a
            // CollapsingGameConfig.
            _collapsingSpinConfig = ((CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig).RegularSpinCollapsingConfig;
            // The engine must be a ReelsEngine for this cast, and its InternalConfig gives the
            // reel count.
            _reelsConfig = ((ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine).InternalConfig;
        }

        public virtual int[] GetReelFallDelay()
        {
            var delays = new int[_reelsConfig.ReelCount];
            for (var ii = 0; ii < _reelsConfig.ReelCount; ii++)
            {
                // The delay grows with the reel index, e.g. reel 0 gets 0 and reel 3 gets 150.
                delays[ii] = ii * 50;

                // Fast spins override the stagger, so every reel gets 0.
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                    delays[ii] = 0;
            }
            return delays;
        }
    }
}
