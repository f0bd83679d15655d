/*
 * A game component that reports whether animations may play; this version always answers true, and
 * subclasses can override it.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	public class AnimationAvailabilityProvider : GameComponentProvider
	{
		public AnimationAvailabilityProvider(ServiceContainer container)
			: base(container)
		{
		}

		public virtual bool IsAnimationAvailable() => true;
	}	
}
