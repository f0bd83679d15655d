/*
 * Info popup view that adds only a constructor to its base view.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceInfoView : FantasticRaceUIinfoPopupViewBase
    {
        public FantasticRaceInfoView(Node root) : base(root)
        {
        }
    }
}
