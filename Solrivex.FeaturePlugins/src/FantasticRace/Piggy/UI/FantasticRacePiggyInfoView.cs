/*
 * Info popup view that only hands its scene root node to its base view.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    public class FantasticRacePiggyInfoView : FantasticRacePiggyInfoPopupViewBase
    {
        public FantasticRacePiggyInfoView(Node root) : base(root)
        {
        }
    }
}
