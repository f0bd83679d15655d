/*
 * Binds the base popup view to a scene root node without adding behaviour of its own.
 */
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticWormHoleActivationView : GalacticAdventurePopupsWHChallengeTriggeredViewBase
	{
		public GalacticWormHoleActivationView(Node root) : base(root)
		{
		}
	}
}
