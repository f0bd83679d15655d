/*
 * Node-bound view for the treasure prize popup, adding nothing to its base view.
 */
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesTreasurePrizeView : RedBeardTreasurePopupsTreasureChestViewBase
    {
        public PiratesTreasurePrizeView(Node root) : base(root)
        {
        }
    }
}
