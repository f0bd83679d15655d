/*
 * Info popup view; all content and events come from CIVPopupsInfoViewBase.
 */
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasInfoView : CIVPopupsInfoViewBase
    {
        public CashInVegasInfoView(Pulse.Scene.Node root) : base(root)
        {
        }
    }
}
