/*
 * Flow actions for Spinner Winner. One claims the reward when every task is done and, if the
 * server returns rewards, shows the reward operation. The other two only map flow action names to
 * their operations.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.FeaturePlugins.SpinnerWinner.UI;

namespace Solrivex.FeaturePlugins.SpinnerWinner.Actions
{
    [FlowAction("spinnerWinner.rewardIfNeeded")]
    public class RewardSpinnerWinnerIfNeededAction : IFlowAction
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;

        public RewardSpinnerWinnerIfNeededAction(ISpinnerWinnerService spinnerWinnerService)
        {
            _spinnerWinnerService = spinnerWinnerService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // All returns true for an empty task list. A null Progress or Goal counts as 0; for
            // example, Progress null with Goal 5 gives 0 >= 5, which is false, so no reward is
            // claimed.
            if (_spinnerWinnerService.Enabled && _spinnerWinnerService.State != null
                && _spinnerWinnerService.State.Tasks.All(t => t.Progress.GetValueOrDefault() >= t.Goal.GetValueOrDefault()))
            {
                SpinnerWinnerCRMCampaignStateDTO result = await _spinnerWinnerService.Reward();
                // The reward popup opens only when the server's result includes rewards for the
                // completed campaign.
                if (result?.RewardsForCompletedCampaign != null)
                {
                    await environment.Context.StartOperation<RewardSpinnerWinnerOperation>(result).ConfigureAwait(false);
                }
            }
        }
    }

    [FlowAction("spinnerWinner.info")]
    public class SpinnerWinnerInfoAction : OperationAction<SpinnerWinnerInfoOperation>
    {
    }

    [FlowAction("spinnerWinner.endCrmPopup")]
    public class SpinnerWinnerEndCrmAction : OperationAction<SpinnerWinnerEndPopupOperation>
    {
    }
}
