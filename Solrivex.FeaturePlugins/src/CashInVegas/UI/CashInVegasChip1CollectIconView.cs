/*
 * Binds the first chip icon scene to ICashInVegasChipCollectIconView; the constructor only passes
 * the scene root to its base view.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChip1CollectIconView : Solrivex.FeaturePlugins.CashInVegas.BaseViews.CIVChipsVideochip_1_iconViewBase, ICashInVegasChipCollectIconView 
    {
        public CashInVegasChip1CollectIconView(Node root) : base(root)
        {

        }
    }
}
