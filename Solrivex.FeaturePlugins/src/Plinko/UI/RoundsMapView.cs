/*
 * Rounds map popup view, adding nothing beyond the members of its base view.
 */
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class RoundsMapView : PlinGoPopupsRoundsMapViewBase
    {
        public RoundsMapView(Node root) : base(root)
        {
        }
    }
}
