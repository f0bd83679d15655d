/*
 * Binds the base reward popup view to a scene root node without adding behaviour of its own.
 */
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticWormHolePrizeView : GalacticAdventurePopupsWHChallengeRewardViewBase
	{
		public GalacticWormHolePrizeView(Node root) : base(root)
		{
		}
	}
}
