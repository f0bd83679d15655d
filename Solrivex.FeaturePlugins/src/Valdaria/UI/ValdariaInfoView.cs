using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    /// <summary>
    /// The view adds nothing over its base; all nodes come from ValdariaPopupsInfoViewBase.
    /// </summary>
    public class ValdariaInfoView : ValdariaPopupsInfoViewBase
    {                
        public ValdariaInfoView(Node root) : base(root)
        {
        }        
    }
}
