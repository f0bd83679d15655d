/*
 * Lobby scroll icon for turbo win that refreshes itself every second from the held turbo win info.
 * While the boost is active with time left, it shows the purchase state, the running win sum and a
 * countdown. Otherwise it shows the offer's boost percent and duration. When a result is due it
 * updates the info and runs the collect flow, and a flag blocks further updates until that
 * sequence ends. The buttons open the shop or the info popup flow.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Login;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.TurboWin.Actions;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.TurboWin.UI
{
    public class TurboWinIcon : TurboViewBase, IUpdateableScrollIcon
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly TurboWinHolder _turboWinHolder;
        private readonly IContextHolder _contextHolder;
        /// <summary>
        /// This is true while the update-and-collect sequence runs, and UpdateViewState returns
        /// early whenever it is set.
        /// </summary>
        private bool _timerEndPopupShowing;
        private GameTimer _timer;

        public TurboWinIcon(Node root, IFlowCoordinator flowCoordinator, TurboWinHolder turboHolder,
            IContextHolder contextHolder) : base(root)
        {
            _flowCoordinator = flowCoordinator;
            _turboWinHolder = turboHolder;
            _contextHolder = contextHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _timer = new GameTimer(1000f, 1000f);
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();
            // Called once right away so the icon is filled before the first tick.
            OnTimerElapsed();
        }

        /// <summary>
        /// Stops and unsubscribes the timer so that no further ticks update the view.
        /// </summary>
        protected override void OnDeinitialize()
        {
            _timer.Stop();
            _timer.Elapsed -= OnTimerElapsed;
            base.OnDeinitialize();
        }

        void OnTimerElapsed()
        {
            // The async task is not awaited, so ticks keep arriving during a collection, and the
            // flag makes them return early.
            UpdateViewState(_turboWinHolder.TurboWinInfo);
        }

        public static void SetupTimerText(Node timerStates, TimeSpan turboTimerDuration, BitmapTextNode hoursMinutesTxt, BitmapTextNode hoursTxt, BitmapTextNode minutesTxt)
        {
            // Exactly 2h sends "hours" and 45 minutes sends "minutes". 1h30m matches neither
            // branch, so the previous state is kept.
            if (turboTimerDuration.TotalHours > 1 && turboTimerDuration.Minutes <= 0)
            {
                timerStates.SendEventIfNeeded("hours");
            }
            else if (turboTimerDuration.TotalHours <= 1 || turboTimerDuration.Minutes <= 0)
            {
                timerStates.SendEventIfNeeded("minutes");
            }
            // Each node's current text serves as the format string, filled here with the Hours and
            // Minutes components.
            hoursMinutesTxt.Text = string.Format(hoursMinutesTxt.Text, turboTimerDuration.Hours, turboTimerDuration.Minutes);
            // TotalHours is fractional, for example 1.5 for 90 minutes.
            hoursTxt.Text = string.Format(hoursTxt.Text, turboTimerDuration.TotalHours);
            minutesTxt.Text = string.Format(minutesTxt.Text, turboTimerDuration.TotalMinutes);
        }

        private async Task UpdateViewState(TimedValue<TurboWinsBoosterResponse> turboWinInfoResponse)
        {
            // Nothing updates when there is no info or while the collect sequence is running.
            if (_turboWinHolder.TurboWinInfo?.Value == null || _timerEndPopupShowing)
            {
                return;
            }

            TurboWinsBoosterResponse turboWinInfo = turboWinInfoResponse.Value;
            TimeSpan leftTime = turboWinInfoResponse.GetLeftTime();
            // Exactly zero seconds left still counts as active here, so an Active state reaches
            // the collect branch only once the time is negative.
            if (leftTime.TotalSeconds >= 0 && turboWinInfo.State == TurboWinState.Active.GetDescription())
            {
                TurboStates.SendEventIfNeeded("turbo_purchase");
                BoostBtn.SendEventIfNeeded("upPurchase");
                if (turboWinInfo.SumOfPreviousTurboWins.GetValueOrDefault() > 0)
                {
                    WinTxtStates_win_Sync(true);
                }
                else
                {
                    WinTxtStates_no_win_Sync(true);
                }

                _winTxtStatesBoostTxt.Text = NumberFormatter.Format(turboWinInfo.SumOfPreviousTurboWins.GetValueOrDefault());
                // A span of 1h 5m 3s shows as 01:05:03.
                _turboTimer.Text = leftTime.ToString(@"hh\:mm\:ss");
                // Under two minutes left, for example 1:59, turns the timer red, and anything else
                // turns it white.
                if (leftTime.TotalMinutes < 2) 
                {
                    TimerColors.SendEventIfNeeded("red");
                }
                else
                {
                    TimerColors.SendEventIfNeeded("white");
                }
            }
            else
            {
                TimeSpan turboTimerDuration = TimeSpan.FromSeconds(turboWinInfo.DurationSeconds.GetValueOrDefault());
                // A multiplier of 1.5 gives a boost of 50 percent, while a null multiplier counts
                // as 0 and gives -100.
                string winBoost = (turboWinInfo.Multiplier.GetValueOrDefault() - 1) * 100 + "%";
                _turboStatesBoostTxt.Text = winBoost;
                SetupTimerText(_timerStates, turboTimerDuration, _hoursMinutesTxt, _hoursTxt, _minutesTxt);

                TurboStates.SendEventIfNeeded("turbo_default");
                BoostBtn.SendEventIfNeeded("up");
                // Collection runs for ShowResult, or for an Active state whose time has run out.
                if (turboWinInfo.State == TurboWinState.ShowResult.GetDescription() ||
                    (turboWinInfo.State == TurboWinState.Active.GetDescription() && leftTime.TotalSeconds <= 0))
                {
                    if (!_timerEndPopupShowing)
                    {
                        _timerEndPopupShowing = true;
                        try
                        {
                            // The spinning section covers both awaits and is disposed before the
                            // flag is cleared.
                            using (_contextHolder.RootContext.ViewContext.SpinningSection())
                            {
                                // The info is refreshed first because CollectTurboWinAction acts
                                // only when the holder's state is ShowResult.
                                await _contextHolder.RootContext.StartOperation<UpdateTurboWinOperation>();
                                await _flowCoordinator.CollectTurboWin();
                            }
                        }
                        finally
                        {
                            // The flag is cleared even if either await throws.
                            _timerEndPopupShowing = false;
                        }
                    }
                }
            }
        }

        protected override void OnBoostBtnClicked()
        {
            // Opens the shop on the coins page, tagged with TurboWinInLobby as the initiator.
            _flowCoordinator.ShowShop(PaymentPageInitiator.TurboWinInLobby, ShopPage.Coins);
        }

        protected override void OnInfoBtnClicked()
        {
            // The flow name must match the "info_popup" attribute on ShowTurboWinPopupAction.
            _flowCoordinator.StartFlow(new FlowDescription("info_popup", new[]
            {
                new FlowActionDescription("info_popup")
            }));
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Any other TurboWinIcon is accepted, and since UpdateFrom is empty, accepting one
            // copies nothing; the icon's state comes only from its own reads of the holder.
            return updateCandidate is TurboWinIcon;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
