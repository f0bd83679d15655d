/*
 * View for the new-round popup; every member is inherited from the base view built on the root
 * node.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceNewRoundView : FantasticRacePopupsheadBackPopupViewBase
    {
        public FantasticRaceNewRoundView(Node root)
            : base(root)
        {
        }
    }
}
