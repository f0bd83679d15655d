/*
 * Concrete turbo win info view used by the info popup, adding nothing to its base.
 */
using Solrivex.FeaturePlugins.TurboWins.BaseViews;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class TurboInfoViewBase : TurboInLobbyInfoViewBase
	{
		public TurboInfoViewBase(Pulse.Scene.Node root) : base(root)
		{
		}
	}
}
