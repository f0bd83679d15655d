/*
 * Binds the root scene node to the base view whose texts and buttons ValdariaBuyDrawsController
 * uses.
 */
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaBuyDrawsView : ValdariaPopupsDrawPOViewBase
    {
        public ValdariaBuyDrawsView(Node root) : base(root)
        {

        }
    }
}
