/*
 * View for the goal-reached popup; it adds nothing and only forwards the scene root node to its
 * base view.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeGoalReachedPopupView : FantasticRacePopupsChallengeWinViewBase
    {
        public FantasticRaceChallengeGoalReachedPopupView(Node root) : base(root)
        {
        }
    }
}
