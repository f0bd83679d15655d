/*
 * Binds the out-of-spades popup view to its scene root node, adding nothing to its generated base
 * view.
 */
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarOutOfSpadesView : WarPopupsPopupOutOfSpadesViewBase
    {
        public WarOutOfSpadesView(Node root) : base(root)
        {
        }
    }
}
