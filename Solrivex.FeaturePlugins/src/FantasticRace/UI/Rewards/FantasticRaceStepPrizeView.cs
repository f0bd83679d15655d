/*
 * The view for the step prize popup. It adds nothing to the small destinations popup base it
 * inherits from.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI.Rewards
{
    public class FantasticRaceStepPrizeView : FantasticRacePopupsSmallDestinationsViewBase
    {
        public FantasticRaceStepPrizeView(Node root) : base(root)
        {

        }
    }
}
