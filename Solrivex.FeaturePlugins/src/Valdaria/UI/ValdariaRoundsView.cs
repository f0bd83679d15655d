using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    /// <summary>
    /// The view adds nothing over its base; the map nodes come from
    /// ValdariaPopupsRoundsMapViewBase.
    /// </summary>
    public class ValdariaRoundsView : ValdariaPopupsRoundsMapViewBase
    {                
        public ValdariaRoundsView(Node root):base(root)
        {     
        }
    }
}
