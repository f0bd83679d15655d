using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    /// <summary>
    /// The event's main screen: gems, map holders and the prize buttons.
    /// </summary>
    public class GalacticMapView : GalacticAdventureViewBase
    {
        public GalacticMapView(Node root) : base(root)
        {
        }
    }
}
