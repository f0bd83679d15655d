/*
 * Drives the round-complete popup. Setup must supply the reward response before OnInitialize,
 * which reports the display, shows the won amount, round number and challenge-type styling, and
 * wires the collect button. Collecting reports the click and, when the balance grew, starts a coin
 * animation from the button toward the balance. It then waits before completing the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.ClientEvents;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Pulse;

namespace Solrivex.Features.ChiliChase.UI
{
    public class RewardChiliRoundController : OperationControllerBase<RewardChiliRoundOperation, RewardChiliRoundView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IChiliChaseClientEvents _chiliChaseClientEvents;
        private ChiliChaseRoundRewardResponse _reward;

        public RewardChiliRoundController(RewardChiliRoundView view, RewardChiliRoundOperation operation, IBalanceUpdater balanceUpdater, IChiliChaseClientEvents chiliChaseClientEvents) 
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _chiliChaseClientEvents = chiliChaseClientEvents;
        }

        protected override void OnInitialize()
        {
            _chiliChaseClientEvents.RewardRound(ChiliRewardValue.Displayed);
            base.OnInitialize();

            SetupEventHandler(
                act => View.CollectBtnClicked += act,
                act => View.CollectBtnClicked -= act,
                CollectClicked
            );

            // _reward and its UpdatedUser must be non-null here. A null BalanceDelta is shown as
            // 0.
            View.WinTxt.Text = NumberFormatter.Format(_reward.UpdatedUser.BalanceDelta ?? 0);

            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (_reward.RoundNumber == 3)
                {
                    View.NextRoundLbl_hide_Sync(false);
                }

                View.RoundNumberTxt.Text = NumberFormatter.Format(_reward.RoundNumber ?? 0);
                // An unknown type falls back to Hot through ChallengeTypeToEnum. The three nodes
                // therefore always receive an enum name, such as "hot".
                View.Logo.SendEvent(ChiliChaseExtensions.ChallengeTypeToUiConstant(_reward.CurrentChallengeType));
                View.Indicator.SendEvent(ChiliChaseExtensions.ChallengeTypeToUiConstant(_reward.CurrentChallengeType));
                View.PepperStates.SendEvent(ChiliChaseExtensions.ChallengeTypeToUiConstant(_reward.CurrentChallengeType));
            });
        }

        private async Task CollectClicked()
        {
            _chiliChaseClientEvents.RewardRound(ChiliRewardValue.Collected);
            // A null delta compares false, so no coin animation plays. When it does play,
            // completion waits 800 ms after it starts.
            if (_reward.UpdatedUser.BalanceDelta > 0)
            {
                _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter());
                await GameTimer.Wait(800).ConfigureAwait(false);
            }
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Must be called before the controller initializes, since OnInitialize reads _reward.
        /// </summary>
        public void Setup(ChiliChaseRoundRewardResponse reward)
        {
            _reward = reward;
        }
    }
}
