/*
 * View for the end popup, using its generated base view unchanged.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicEndView : ChristmasMagicPopupsPopupEndViewBase
    {
        public XmasMagicEndView(Node root) : base(root)
        {
        }
    }
}
