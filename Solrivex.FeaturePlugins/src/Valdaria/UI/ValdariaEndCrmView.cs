/*
 * Binds the root scene node to ValdariaPopupsEndCrmViewBase, which supplies the close button the
 * controller listens to.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaEndCrmView : ValdariaPopupsEndCrmViewBase
    {
        public ValdariaEndCrmView(Node root) : base(root)
        {
        }
    }
}
