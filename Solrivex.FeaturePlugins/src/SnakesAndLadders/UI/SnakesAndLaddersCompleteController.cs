/*
 * Drives the round complete popup from the reward returned by collecting a round. It works out the
 * completed round from the state that came back and shows its description and prize. It finishes
 * the operation through a button, the auto-collect timer or the manager's end of feature. The
 * _collected flag lets only the first collect play the balance animation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Features.Common;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.SnakesAndLadders.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Shows the prize of the round just collected. Collect or close plays the coins into the
    /// balance and closes; with AutoCollect that happens by itself after the manager's delay.
    /// </summary>
    public class SnakesAndLaddersCompleteController : OperationControllerBase<SnakesAndLaddersCompleteOperation, SnakesAndLaddersCompleteView>
    {
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly AppPauseResumeAwareTimer _appPauseResumeAwareTimer;
        /// <summary>
        /// Set by the first Collect; both buttons and the timer go through Collect, so any later
        /// call returns at once.
        /// </summary>
        private bool _collected;

        public SnakesAndLaddersCompleteController(SnakesAndLaddersCompleteView view, SnakesAndLaddersCompleteOperation operation,
            ISnakesAndLaddersClientEvents featureClientEvents, ISnakesAndLaddersManager featureManager,
            DynamicBalancePanelHelper dynamicBalancePanelHelper, AppPauseResumeAwareTimer appPauseResumeAwareTimer)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _appPauseResumeAwareTimer = appPauseResumeAwareTimer;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Complete, SnakesAndLaddersPopupEventValue.Displayed);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, Collect, false);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Collect, false);
            // The feature's end completes the operation directly, without the balance animation.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, () => Operation.Complete(VoidType.Value));

            // For example, a state whose CurrentRound is 2 gives round 1 and sends
            // "roundDescription_round_1".
            var round = CompletedRound(Operation.Reward.State);
            View.RoundDescription.SendEvent("roundDescription_round_" + round);
            View.ShareChb_hide();
            View.prizeController_prizeController_default();
            View.PrizeTxt.Text = NumberFormatter.Format(RoundPrize(Operation.Reward.State, round));

            if (Operation.AutoCollect)
            {
                // With the default of 5 seconds, the delay is 5000 ms and is passed for both timer
                // arguments.
                var delay = _featureManager.DelayBeforeAutoCollectInSeconds * 1000f;
                _appPauseResumeAwareTimer.Setup(delay, delay, OnTimeIsUp);
            }
        }

        /// <summary>
        /// The collected round: the state after the collect has moved on to the next round, or is
        /// finished after the last one.
        /// </summary>
        internal static int CompletedRound(SnakesAndLaddersStateDTO state)
        {
            // A finished state has no next round, so the last round, RoundsCount - 1, is reported.
            if (state?.Finished == true)
                return SnakesAndLaddersConstants.RoundsCount - 1;
            // Otherwise this is the round before CurrentRound. A missing round counts as 1, and
            // round 0 stays at 0, so the result is never negative.
            return Math.Max(0, (state?.CurrentRound ?? 1) - 1);
        }

        internal static double RoundPrize(SnakesAndLaddersStateDTO state, int round) =>
            state?.Rounds?.ElementAtOrDefault(round)?.RoundPrize ?? 0;

        private async Task OnTimeIsUp()
        {
            // The timer is stopped first, so no further ticks arrive while the collect runs.
            _appPauseResumeAwareTimer.Stop();
            await Collect().ConfigureAwait(false);
        }

        private async Task Collect()
        {
            if (_collected)
                return;
            // The flag is set before the await, so a click during the balance animation is
            // ignored.
            _collected = true;

            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Complete, SnakesAndLaddersPopupEventValue.Click);
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(),
                RoundPrize(Operation.Reward.State, CompletedRound(Operation.Reward.State))).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Stopping here keeps a pending auto-collect from firing after the popup has closed.
            _appPauseResumeAwareTimer.Stop();
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Complete, SnakesAndLaddersPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
