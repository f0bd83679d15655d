/*
 * Chip 4 icon view adding nothing to its base, exposed as an ICashInVegasChipCollectIconView for
 * the collect views.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChip4CollectIconView : CIVChipsVideochip_4_iconViewBase, ICashInVegasChipCollectIconView
    {

        public CashInVegasChip4CollectIconView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
