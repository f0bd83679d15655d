/*
 * Binds the base success popup view to a scene root node without adding behaviour of its own.
 */
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticWormHoleSuccessfulView : GalacticAdventurePopupsWHChallengeSuccessViewBase
	{
		public GalacticWormHoleSuccessfulView(Node root) : base(root)
		{
		}
	}
}
