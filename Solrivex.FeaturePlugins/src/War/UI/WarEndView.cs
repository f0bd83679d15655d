using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    /// <summary>
    /// Binds the end popup to its scene root; the base view does the rest.
    /// </summary>
    public class WarEndView : WarPopupsPopupEndViewBase
    {
        public WarEndView(Node root) : base(root)
        {
        }
    }
}
