/*
 * Appends spinnerWinner.rewardIfNeeded to the Actions list of every BackToLobby flow and leaves
 * flows of any other type unchanged.
 */
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Actions
{
    public class BackToLobbyRewardRecoveryInterceptor : FilteredFlowInterceptor
    {
        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            return description.Type == "BackToLobby";
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Actions.Add(new FlowActionDescription("spinnerWinner.rewardIfNeeded"));
        }
    }
}
