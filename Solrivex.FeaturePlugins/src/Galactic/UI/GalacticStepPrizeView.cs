/*
 * Popup view for small-station prizes that adds nothing beyond its base view.
 */
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
	public class GalacticStepPrizeView : GalacticAdventurePopupsWinSmallStationsViewBase
	{
        public GalacticStepPrizeView(Node root) : base(root)
		{
		}
	}
}
