/*
 * View for the info popup, using its generated base view unchanged.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicInfoView : ChristmasMagicPopupsInfoPopupViewBase
    {
        public XmasMagicInfoView(Node root) : base(root)
        {
        }
    }
}
