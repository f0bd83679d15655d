/*
 * A view over the given scene node that adds nothing to the side-bet popups base view.
 */
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    public class SideBetMainPopupView : SideBetPopupsViewBase
    {
        public SideBetMainPopupView(Node root) :
            base(root)
        {
        }
    }
}
