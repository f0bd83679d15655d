/*
 * Info popup view that adds only a constructor over its base view.
 */
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticInfoView : GalacticAdventurePopupsInfoPopupViewBase
    {
        public GalacticInfoView(Node root) : base(root) { }
    }
}
