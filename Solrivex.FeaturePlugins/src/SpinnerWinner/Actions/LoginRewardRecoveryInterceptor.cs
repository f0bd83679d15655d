/*
 * Adds spinnerWinner.rewardIfNeeded to the Before list, not the Actions list, of Login and Relogin
 * flows. Flows of every other type are left unchanged.
 */
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Actions
{
    public class LoginRewardRecoveryInterceptor : FilteredFlowInterceptor
    {
        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            return description.Type == "Login" || description.Type == "Relogin";
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Before.Add(new FlowActionDescription("spinnerWinner.rewardIfNeeded"));
        }
    }
}
