/*
 * Gives every even-indexed reel the configured ReelFallingStartDelay and leaves odd reels at 0.
 */
using Pulse;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine.Systems
{
    public class Game19FallDelayLogicProvider : BaseFallDelayLogicProvider
    {
        public Game19FallDelayLogicProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
        }

        public override int[] GetReelFallDelay()
        {
            int[] reelsDelay = new int[_reelsConfig.ReelCount];
            for (int i = 0; i < reelsDelay.Length; i++)
            {
                // With 5 reels, reels 0, 2 and 4 get the delay, and reels 1 and 3 keep the int
                // default of 0.
                if(i % 2 == 0)
                {
                    reelsDelay[i] = _collapsingSpinConfig.CollapsingParameters.ReelFallingStartDelay;
                }
            }
            return reelsDelay;
        }
    }
}
