/*
 * Shows the challenge reward popup, totals the coin rewards of the finished steps and credits that
 * total to the user balance. The step results come from the operation, and OnInitialize and
 * CloseClicked each derive the same coin list from them. OK and close run the async CloseClicked,
 * which blocks view events and awaits the balance panel animation before it completes the
 * operation. The manager's EndFeature event completes the operation at once. Client events record
 * Displayed on initialize and Closed on stop.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.TopPanel;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeRewardPopupController : OperationControllerBase<FantasticRaceChallengeRewardPopupOperation, FantasticRaceChallengeRewardPopupView>
    {
        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IFantasticRaceClientEvents _clientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        public FantasticRaceChallengeRewardPopupController(
            FantasticRaceChallengeRewardPopupView view, FantasticRaceChallengeRewardPopupOperation operation, IFantasticRaceManager fantasticRaceManager, IFantasticRaceClientEvents clientEvents, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper)
            : base(view, operation)
        {
            _fantasticRaceManager = fantasticRaceManager;
            _clientEvents = clientEvents;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.PopupEvent(FantasticRacePopupName.RewardChallenge, FantasticRacePopupEventValue.Displayed);

            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked); 
            // The buttons use SetupEventHandler because they take the Task-returning CloseClicked,
            // while EndFeature is a plain method.
            SetupActionEventHandler(act => _fantasticRaceManager.EndFeature += act, act => _fantasticRaceManager.EndFeature -= act, EndFeature);

            // For each step this takes the first reward whose currency is coins. Steps without one
            // are dropped, and a null RewardValue counts as 0. For example, steps with coins 1500,
            // no coins, and a null value give [1500, 0], which sums to 1500.
            var rewardsValues = Operation.StepResults.Select(p => p.Rewards.FirstOrDefault(k => k.RewardCurrency == "coins")).Where(p => p != null).Select(p => p.RewardValue ?? 0).ToList();
            var sumRewardsValues = rewardsValues.Sum(p => p);

            // OldWinText gets one G-prefixed, rounded entry per coin step, joined by plus signs,
            // and WinText shows the unrounded total.
            View.OldWinText.Text = string.Join(" + ", rewardsValues.Select(p => "G" + NumberFormatter.FormatLongCoins1K(Math.Round(p))));
            View.WinText.Text = NumberFormatter.Format(sumRewardsValues);

            // The balance is credited here at open time, so it is already raised whether the popup
            // ends by button, back key or EndFeature.
            _userInfoHolder.User.Balance += sumRewardsValues;

            View.modes_show();
        }

        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            // Set before the await, so clicks made while the animation runs are blocked.
            View.BlockEvents = true;

            var rewardsValues = Operation.StepResults.Select(p => p.Rewards.FirstOrDefault(k => k.RewardCurrency == "coins")).Where(p => p != null).Select(p => p.RewardValue ?? 0).ToList();
            var sumRewardsValues = rewardsValues.Sum(p => p);

            // Animates the total from the OK button's centre into the balance panel; the operation
            // completes only after this finishes.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), sumRewardsValues);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _clientEvents.PopupEvent(FantasticRacePopupName.RewardChallenge, FantasticRacePopupEventValue.Closed);

            base.OnStop();
        }
    }
}
