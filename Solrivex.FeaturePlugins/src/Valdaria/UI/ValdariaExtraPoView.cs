/*
 * Binds the root scene node to the booster payment base view whose texts, holders and buttons
 * ValdariaExtraPoController fills.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaExtraPoView : ValdariaPopupsDrawPOBoostersViewBase
    {
        public ValdariaExtraPoView(Node root) : base(root)
        {
        }
    }
}
