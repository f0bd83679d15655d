/*
 * Binds the info popup base view to a scene node root, adding no behaviour.
 */
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmInfoView : FarmHLPopupsInfoPopupViewBase
    {
        public FarmInfoView(Node root) : base(root)
        {
        }
    }
}
