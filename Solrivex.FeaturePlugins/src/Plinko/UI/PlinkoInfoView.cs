/*
 * Binds the info popup's scene node to its base view and adds no behavior.
 */
using Solrivex.FeaturePlugins.Plinko.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoInfoView : PlinGoPopupsInfoViewBase
    {
        public PlinkoInfoView(Node root) : base(root)
        {
        }
    }
}
