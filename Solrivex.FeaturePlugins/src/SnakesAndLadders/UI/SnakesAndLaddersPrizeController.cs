/*
 * Runs the prize popup that shows the dice reward and then hands it to the balance panel. The
 * constructor logs the display, routes both the collect and close buttons to one handler, and
 * completes the operation when the feature ends. It writes the reward text and, when auto-collect
 * is on, starts a timer that runs the same handler. The handler plays the balance animation and
 * then completes the operation. OnStop stops the timer and logs the close.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SnakesAndLadders.ClientEvents;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.Features.Common;
using Solrivex.Features.TopPanel;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersPrizeController: OperationControllerBase<SnakesAndLaddersPrizeOperation, SnakesAndLaddersPrizeView>
    {
        private readonly ISnakesAndLaddersClientEvents _featureClientEvents;
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly AppPauseResumeAwareTimer _appPauseResumeAwareTimer;

        /// <summary>
        /// Guards SpinClicked so the click event, the balance animation and completion run at most
        /// once, whether they are set off by a button or by the timer.
        /// </summary>
        private bool _spinClicked = false;

        public SnakesAndLaddersPrizeController(SnakesAndLaddersPrizeView view
            , SnakesAndLaddersPrizeOperation operation
            , ISnakesAndLaddersClientEvents featureClientEvents
            , ISnakesAndLaddersManager featureManager
            , IBalanceUpdater balanceUpdater
            , DynamicBalancePanelHelper dynamicBalancePanelHelper
            , AppPauseResumeAwareTimer appPauseResumeAwareTimer)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;

            _balanceUpdater = balanceUpdater;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _appPauseResumeAwareTimer = appPauseResumeAwareTimer;

            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Prize, SnakesAndLaddersPopupEventValue.Displayed);

            // Collect and close share the same handler, so closing the popup still credits the
            // reward animation.
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, SpinClicked, false);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, SpinClicked, false);

            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            
            var state = _featureManager.State;

            // A null reward amount is shown as 0.
            View.PrizeTxt.Text = NumberFormatter.Format(Operation.DiceResult.RewardAmount.GetValueOrDefault());
            
            if (Operation.AutoCollect)
            {
                // Converts seconds to the timer's unit; for example, a delay of 3 seconds gives
                // 3000. The same value is passed as both timer arguments.
                var delay = _featureManager.DelayBeforeAutoCollectInSeconds * 1000f;
                _appPauseResumeAwareTimer.Setup(delay, delay, OnTimeIsUp);
            }
        }

        private async Task OnTimeIsUp()
        {
            // Stopping the timer first keeps it from firing again while the collect flow awaits.
            _appPauseResumeAwareTimer.Stop();
            await SpinClicked().ConfigureAwait(false);
        }

        /// <summary>
        /// Completes the popup at once when the feature ends, without the click event or the
        /// balance animation.
        /// </summary>
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        private async Task SpinClicked()
        {
            if (_spinClicked)
                return;
            // The flag is set before the await, so a second call made during the animation returns
            // straight away.
            _spinClicked = true;
            
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Prize, SnakesAndLaddersPopupEventValue.Click);
            
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(), Operation.DiceResult.RewardAmount.GetValueOrDefault());
            
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // Stops any pending auto-collect timer so it cannot run after the popup is gone.
            _appPauseResumeAwareTimer.Stop();
            _featureClientEvents.PopupEvent(SnakesAndLaddersPopupName.Prize, SnakesAndLaddersPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
