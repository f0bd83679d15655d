/*
 * Drives the turbo-win panel for a game operation: visibility, countdown text, timer colour,
 * tooltips and the collect flow when the booster ends. The holder's state-changed event and a
 * GameTimer started in OnStart both call UpdateViewState. The listener registered in OnStart keeps
 * the holder up to date from spin responses. When the time runs out, or the state is Finished, a
 * guarded collect flow runs and then the tooltips are reset. UpdateTotalWin, called from outside,
 * animates the boosted part of a spin's win.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.TurboWins;
using Solrivex.Features.TurboWins.Actions;
using Solrivex.Machines.TurboWins.Tooltips;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.TurboWins
{
    public class TurboWinsViewController : OperationControllerBase<GameOperation,TurboWinsView>
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;
        private readonly IRequestWatcher _requestWatcher;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly TurboWinListener _turboWinSlotListener;

        /// <summary>
        /// Holds the three rules in order 0, 1, 2, and each pass calls every rule in that order.
        /// </summary>
        private readonly List<IInfoTooltipRule> _tooltipRules = new List<IInfoTooltipRule>();
        /// <summary>
        /// Set while the collect flow is awaited, so timer ticks and state events that arrive in
        /// the meantime return early instead of starting a second collect.
        /// </summary>
        private bool _timerEndPopupShowing;

        /// <summary>
        /// Created in OnStart; OnStop uses it, so OnStop relies on OnStart having run.
        /// </summary>
        private GameTimer _timer;

        public TurboWinsViewController(TurboWinsView view, GameOperation operation, TurboWinHolder turboWinHolder,
            IFlowCoordinator flowCoordinator, ISlotApiWatcher slotApiWatcher,
                        IClientProperties clientProperties, IRequestWatcher requestWatcher) : base(view, operation)
        {
            _turboWinHolder = turboWinHolder;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
            _requestWatcher = requestWatcher;
            _slotApiWatcher = slotApiWatcher;
            _tooltipRules.Add(new InfoTooltipRule0(_turboWinHolder, view));
            _tooltipRules.Add(new InfoTooltipRule1(_turboWinHolder, view));
            _tooltipRules.Add(new InfoTooltipRule2(_turboWinHolder, view));
            _turboWinSlotListener = new TurboWinListener(turboWinHolder);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupEventHandler(act => View.BoostBtnClicked += act, act => View.BoostBtnClicked -= act, OnBoostBtnClicked);
            SetupEventHandler<TimedValue<TurboWinsBoosterAggregateResponse>>(act => _turboWinHolder.TurboWinsBoosterStateChanged += act,
                act => _turboWinHolder.TurboWinsBoosterStateChanged -= act, UpdateViewState);
            // Falls back to 500, the view's own default, when the property is absent.
            var animationDuration = _clientProperties.Get("features.turboWin.animationDuration", 500);
            View.SetAnimationDuration(animationDuration);

            // A true result means Value and Booster are non-null, so the booster can be read
            // directly below.
            if (UpdateVisibility())
            {
                var sumOfPreviousTurboWins = _turboWinHolder.TurboWinInfo.Value.Booster.SumOfPreviousTurboWins ?? 0.0;
                View.WinTxt.Text = NumberFormatter.Format(sumOfPreviousTurboWins);
                if (sumOfPreviousTurboWins > 0)
                    View.WinTxtStates_win();
                else
                    View.WinTxtStates_no_win();

                // This pass sets Shown on every rule whose condition already holds on entry, so
                // those tooltips do not pop up on the first tick; only thresholds crossed later
                // show a tooltip.
                _tooltipRules.DoForEach(r => r.TryApplyRule());
                // Refreshes the countdown at once instead of waiting for the first timer tick.
                OnTimerElapsed();
            }

        }

        protected override void OnStart()
        {
            base.OnStart();
            _slotApiWatcher.RegisterListener(_turboWinSlotListener);
            // Each tick re-reads the holder, so the hh:mm:ss countdown advances without a server
            // event.
            _timer = new GameTimer(1000);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();
        }

        protected override void OnStop()
        {
            _slotApiWatcher.UnregisterListener(_turboWinSlotListener);
            _timer.Stop();
            _timer.Elapsed -= OnTimerElapsed;
            base.OnStop();
        }

        private void OnTimerElapsed()
        {
            UpdateViewState(_turboWinHolder.TurboWinInfo);
        }

        private async Task OnBoostBtnClicked()
        {
            // ConfigureAwait(false) lets the code after the shop closes run off the caller's
            // context; tooltips reset only when the returned data contains the "FP" key.
            var data = await _flowCoordinator.ShowShop(PaymentPageInitiator.TurboWinInSlot, ShopPage.Boosters)
                .ConfigureAwait(false);

            if (data.Data.ContainsKey("FP"))
            {
                ResetToolTips();
            }
        }

        private bool UpdateVisibility()
        {
            // The panel is visible only for the Active and Finished states; a missing booster or
            // any other state hides it.
            var turboWinBoosterResponse = _turboWinHolder.TurboWinInfo.Value?.Booster;
            if (turboWinBoosterResponse != null &&
                (turboWinBoosterResponse.State == TurboWinState.Active.GetDescription()
                 || turboWinBoosterResponse.State == TurboWinState.Finished.GetDescription()))
            {
                View.Modes.SendEventIfNeeded("default");
                return true;
            }
            else
            {
                View.Modes.SendEventIfNeeded("hide");
                return false;
            }
        }

        private async Task UpdateViewState(TimedValue<TurboWinsBoosterAggregateResponse> turboWinInfoResponse)
        {
            if (!UpdateVisibility() || _timerEndPopupShowing)
                return;

            var turboWinInfo = turboWinInfoResponse.Value.Booster;
            if (turboWinInfo.State == TurboWinState.Active.GetDescription())
            {
                // Remaining time = snapshot time + TimeToEndMs − now; with TimeToEndMs 90000 and
                // the snapshot taken 30 s ago, 60 s remain, the text reads "00:01:00" and the
                // timer turns red because that is under 2 minutes.
                var leftTime = turboWinInfoResponse.Time.AddMilliseconds(turboWinInfo.TimeToEndMs.GetValueOrDefault()) - System.DateTime.UtcNow;
                if (leftTime.TotalSeconds >= 0)
                {
                    _tooltipRules.DoForEach(r => r.TryShowTooltip());
                    View.TurboTimer.Text = leftTime.ToString(@"hh\:mm\:ss");
                    if (leftTime.TotalMinutes < 2)
                    {
                        View.TimerColors.SendEventIfNeeded("red");
                    }
                    else
                    {
                        View.TimerColors.SendEventIfNeeded("white");
                    }
                }
                else
                {
                    // Once the time has run out, the booster state is refreshed through
                    // UpdateTurboWinOperation before the collect flow; the finally block clears
                    // the flag even if either step throws.
                    _timerEndPopupShowing = true;
                    try
                    {
                        await Operation.Context.StartOperation<UpdateTurboWinOperation>().ConfigureAwait(false);
                        await _flowCoordinator.CollectTurboWin().ConfigureAwait(false);
                        ResetToolTips();
                    }
                    finally
                    {
                        _timerEndPopupShowing = false;
                    }
                }
            }
            else if (turboWinInfo.State == TurboWinState.Finished.GetDescription())
            {
                // The Finished state already comes from the server, so only the collect flow runs,
                // with the same guard.
                _timerEndPopupShowing = true;
                try
                {
                    await _flowCoordinator.CollectTurboWin().ConfigureAwait(false);
                    ResetToolTips();
                }
                finally
                {
                    _timerEndPopupShowing = false;
                }
            }
        }

        /// <summary>
        /// Each rule decides for itself: a rule whose condition still holds stays latched and is
        /// not restarted.
        /// </summary>
        private void ResetToolTips()
        {
            _tooltipRules.DoForEach(r =>
            {
                r.Reset();
            });
            return;
        }

        public void UpdateTotalWin(double totalWin)
        {
            // Animates only when a booster exists and its previous turbo-win sum is positive.
            if (_turboWinHolder.TurboWinInfo?.Value?.Booster != null && _turboWinHolder.TurboWinInfo?.Value.Booster.SumOfPreviousTurboWins > 0)
            {
                // The boosted share of the win: totalWin 300 with multiplier 3 gives 300 − 100 =
                // 200, and a null multiplier counts as 1.0, which gives 0.
                var balanceAddition = totalWin - totalWin / (_turboWinHolder.TurboWinInfo.Value.Booster.Multiplier ?? 1.0);
                View.UpdateBalance(balanceAddition, (_turboWinHolder.TurboWinInfo.Value.Booster.SumOfPreviousTurboWins ?? 0.0));
            }
            return;
        }
    }
}
