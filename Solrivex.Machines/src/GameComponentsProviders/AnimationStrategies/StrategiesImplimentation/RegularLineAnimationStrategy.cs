/*
 * Pass-through strategy: ApplyStrategy returns the animation unchanged, and Strategy creates a new
 * instance.
 */
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation {
	public class RegularLineAnimationStrategy : IAnimationStrategy {
		public static IAnimationStrategy Strategy() {
			return new RegularLineAnimationStrategy();
		}

		public AbstractAction ApplyStrategy(AbstractAction animation) {
			return animation;
		}
	}
}
