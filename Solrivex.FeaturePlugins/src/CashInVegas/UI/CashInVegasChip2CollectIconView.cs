/*
 * Same as the first chip icon view, but over the second chip icon scene, exposed as
 * ICashInVegasChipCollectIconView.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChip2CollectIconView : Solrivex.FeaturePlugins.CashInVegas.BaseViews.CIVChipsVideochip_2_iconViewBase, ICashInVegasChipCollectIconView
    {
        public CashInVegasChip2CollectIconView(Node root) : base(root)
        {

        }
    }
}
