/*
 * Chip 5 icon view adding nothing to its base, exposed as an ICashInVegasChipCollectIconView for
 * the collect views.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChip5CollectIconView : CIVChipsVideochip_5_iconViewBase, ICashInVegasChipCollectIconView
    {

        public CashInVegasChip5CollectIconView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
