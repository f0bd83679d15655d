/*
 * View for the Plinko purchase popup; all of its behaviour comes from PlinGoPopupsPOViewBase.
 */
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoPoView : PlinGoPopupsPOViewBase
    {
        public PlinkoPoView(Node root) : base(root)
        {
        }
    }
}
