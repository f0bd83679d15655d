/*
 * Gives each reel a fall start delay that grows linearly with its index: reel i waits
 * ReelFallingStartDelay times (i + BaseDelayCoefficient). With a delay of 100, five reels and the
 * default coefficient of 0, the result is 0, 100, 200, 300, 400.
 */
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162
{
	public class Game162FallDelayLogicProvider : BaseFallDelayLogicProvider
	{
		protected virtual int BaseDelayCoefficient => 0;
		
		public Game162FallDelayLogicProvider(ServiceContainer container) : base(container)
		{
		}
		
		protected int[] GetDelaysForReelCount(uint reelCount)
		{
			var result = new int[reelCount];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = _collapsingSpinConfig.CollapsingParameters.ReelFallingStartDelay * (i + BaseDelayCoefficient);
			}
			return result;
		}

		public override int[] GetReelFallDelay()
		{
			return GetDelaysForReelCount(_reelsConfig.ReelCount);
		}
	}
}
