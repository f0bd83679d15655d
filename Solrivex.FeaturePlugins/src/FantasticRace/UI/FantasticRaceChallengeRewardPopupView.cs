/*
 * View for the reward popup; it only passes the scene root to its base view, which supplies the
 * texts and buttons.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeRewardPopupView : FantasticRacePopupsChallengeRewardViewBase
    {
        public FantasticRaceChallengeRewardPopupView(Node root) : base(root)
        {
        }
    }
}
