/*
 * Binds the root node to the base view that supplies the prize text and coin holder.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaCardCompletionView : ValdariaPopupsCardCompletionViewBase
    {
        public ValdariaCardCompletionView(Node root) : base(root)
        {

        }
    }
}
