/*
 * Wraps a root scene node in ValdariacardViewBase and adds no behavior of its own.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaCardView : ValdariacardViewBase
    {
        public ValdariaCardView(Node root) : base(root)
        {
        }
    }
}
