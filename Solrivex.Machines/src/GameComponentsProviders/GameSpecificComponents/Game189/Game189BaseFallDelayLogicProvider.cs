/*
 * Builds the per-reel fall delays for this game's reels: each reel waits its index times
 * ReelStopDelay from Game189Constants, so the reels fall one after another from left to right.
 * When fast spins are on, every delay is zero and all reels fall at once. The constructor gets its
 * dependencies from the service container, and GetReelFallDelay reads the fast-spin flag fresh on
 * each call.
 */
using System;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game189BaseFallDelayLogicProvider : IFallDelayLogicProvider
    {
        protected readonly InternalReelsConfig _reelsConfig;

        protected readonly CollapsingSpinConfig _collapsingSpinConfig;

        protected readonly Random _random = new Random();

        private Game189Constants _customConfig;

        private GameTimeAccelerationProvider _fastSpinsProvider;

        public Game189BaseFallDelayLogicProvider(ServiceContainer container)
        {
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _customConfig = container.GetService<Game189Constants>();
            // The cast throws InvalidCastException if the provider's GameConfig is not a
            // CollapsingGameConfig, so this class only fits collapsing-game setups.
            _collapsingSpinConfig = ((CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig).RegularSpinCollapsingConfig;
            _reelsConfig = ((ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine).InternalConfig;
        }

        public virtual int[] GetReelFallDelay()
        {
            int[] reelFallDelays = new int[_reelsConfig.ReelCount];
            for (int i = 0; i < _reelsConfig.ReelCount; i++)
            {
                // With ReelStopDelay 100 and 5 reels, this gives 0, 100, 200, 300, 400.
                reelFallDelays[i] = i * _customConfig.ReelStopDelay;
                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    reelFallDelays[i] = 0;
                }
            }
            return reelFallDelays;
        }
    }
}
