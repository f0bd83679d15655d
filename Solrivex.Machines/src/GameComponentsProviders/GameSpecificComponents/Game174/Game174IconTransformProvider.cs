/*
 * Converts the reel and line to an engine position, then asks the base transform helper to
 * transform that icon using the fixed value 12, the "transform" state and the "activate" states.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game174
{
	class Game174IconTransformProvider : IconTransformProviderBase
	{
		public Game174IconTransformProvider(ServiceContainer container) : base(container)
		{
		}

		public AbstractAction TransformToActivatorWild(int reel, int line)
		{
			var iconPosition = reelEngine.GetPosition(reel, line);
			return TransformOneIconToAnother(iconPosition, 12, null, "transform", null, "activate", "activate", true);
		}
	}
}
