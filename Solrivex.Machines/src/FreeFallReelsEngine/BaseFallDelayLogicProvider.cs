/*
 * Computes a start delay for each falling reel in collapsing spins, using ReelFallingStartDelay
 * from the regular-spin collapsing config. A random start reel picks one of two patterns. An even
 * start index spreads the delays outward from that reel, and an odd one delays every even-indexed
 * reel.
 */
using Solrivex.Machines.Slots.Config;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using System;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class BaseFallDelayLogicProvider : IFallDelayLogicProvider
    {
        protected readonly InternalReelsConfig _reelsConfig;
        protected readonly CollapsingSpinConfig _collapsingSpinConfig;
        
        protected readonly Random _random = new Random();

        public BaseFallDelayLogicProvider(ServiceContainer container)
        {
            _collapsingSpinConfig = ((CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig).RegularSpinCollapsingConfig;
            // Both casts throw unless the registered config is a CollapsingGameConfig and the
            // engine is a ReelsEngine.
            _reelsConfig = ((ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine).InternalConfig;
        }
        
        public virtual int[] GetReelFallDelay()
        {
            var startIndex = _random.Next(0, (int)_reelsConfig.ReelCount);

            var fallDelay = new int[_reelsConfig.ReelCount];
            if (startIndex % 2 == 0)
            {
                var counter = 0;
                // The delay grows by one step per reel away from startIndex: 5 reels, start 2 and
                // step D give 2D, D, 0, D, 2D.
                for (var i = startIndex; i < _reelsConfig.ReelCount; i++)
                {
                    fallDelay[i] = counter * _collapsingSpinConfig.CollapsingParameters.ReelFallingStartDelay;
                    counter++;
                }
                counter = 0;
                for (var i = startIndex; i >= 0; i--)
                {
                    fallDelay[i] = counter * _collapsingSpinConfig.CollapsingParameters.ReelFallingStartDelay;
                    counter++;
                }
            }
            else
            {
                // With an odd start, even-indexed reels wait one step and odd ones none, giving D,
                // 0, D, 0, D for 5 reels.
                for (var i = 0; i < fallDelay.Length; i++)
                {
                    if (i % 2 == 0)
                    {
                        fallDelay[i] = _collapsingSpinConfig.CollapsingParameters.ReelFallingStartDelay;
                    }
                }
            }

            return fallDelay;
        }
    }
}
