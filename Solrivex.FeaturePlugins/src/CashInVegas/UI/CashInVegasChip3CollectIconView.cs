/*
 * Third chip icon scene wrapped as an ICashInVegasChipCollectIconView; all of its behaviour comes
 * from its base view.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChip3CollectIconView : Solrivex.FeaturePlugins.CashInVegas.BaseViews.CIVChipsVideochip_3_iconViewBase, ICashInVegasChipCollectIconView 
    {
        public CashInVegasChip3CollectIconView(Node root) : base(root)
        {

        }
    }
}
