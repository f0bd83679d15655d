/*
 * Lobby scroll view for the booster that redraws on each timer tick from the shared holder,
 * setting the multiplier percent, countdown, boost button and remaining booster count through
 * state events. When the booster shows a result, or its active time has run out, and no other flow
 * is running, it refreshes booster data and runs the collect flow behind a spinner. A flag keeps
 * later ticks from starting that again. The timer is set up in the constructor, started on
 * initialize, stopped on deinitialize and disposed on dispose.
 */
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.TurboWins;
using Solrivex.Features.TurboWins.Actions;
using Solrivex.FeaturePlugins.TurboWins.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;
using TextRendererNode = Pulse.Scene.TextRendererNode;

namespace Solrivex.FeaturePlugins.TurboWins.UI
{
    public class TurboWinIcon : TurboInLobbyTurboViewBase, IUpdateableScrollIcon
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly TurboWinHolder _turboWinHolder;
        private readonly IContextHolder _contextHolder;
        private readonly Features.Common.AppPauseResumeAwareTimer _timer;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// With the default 0, the flicker state appears only when exactly zero seconds remain,
        /// since the active branch needs a non-negative time.
        /// </summary>
        public int LeftSecondsTillShowTimerFlicker => _clientProperties.Get("features.turboWin.leftSecondsTillShowTimerFlicker", 0);

        public TurboWinIcon(
            Node root, 
            IFlowCoordinator flowCoordinator,
            TurboWinHolder turboHolder,
            IContextHolder contextHolder,
            Features.Common.AppPauseResumeAwareTimer timer,
            IClientProperties clientProperties
            ) : base(root)
        {
            _flowCoordinator = flowCoordinator;
            _turboWinHolder = turboHolder;
            _contextHolder = contextHolder;
            _timer = timer;
            _clientProperties = clientProperties;
            // Only registers the tick callback; nothing runs until OnInitialize starts the timer.
            _timer.Setup(1000f, 1000f, OnTimerElapsed, true);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _timer.Start();
            // Draws once right away so the view is filled before the first tick.
            OnTimerElapsed();
        }

        protected override void OnDeinitialize()
        {
            _timer.Stop();
            base.OnDeinitialize();
        }

        protected override void Dispose(bool disposing)
        {
            _timer?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tick reads the holder's latest info, so the view follows whatever the holder
        /// currently has.
        /// </summary>
        private Task OnTimerElapsed()
        {
            return UpdateViewState(_turboWinHolder.TurboWinInfo);
        }

        /// <summary>
        /// Set while the collect sequence is awaited so overlapping ticks don't start it twice.
        /// </summary>
        private bool _timerEndPopupShowing = false;
        private async Task UpdateViewState(TimedValue<TurboWinsBoosterAggregateResponse> turboWinInfoAggregateResponse)
        {
            // With no booster, or while collection is in progress, the view falls back to the
            // default state and, if known, the payment page's maximum multiplier.
            if (_turboWinHolder.TurboWinInfo?.Value?.Booster == null || _timerEndPopupShowing)
            {
                TurboStates.SendEventIfNeeded("turbo_default");
                if (_turboWinHolder.MaxMultiplierInPaymentPage != null)
                {
                    SetMultiplier(multiplier: _turboWinHolder.MaxMultiplierInPaymentPage.Value);
                }
                return;
            }
            var turboWinInfo = turboWinInfoAggregateResponse.Value?.Booster;
            var leftTime = turboWinInfoAggregateResponse.GetLeftTime();
            // A missing multiplier is read as 0.
            SetMultiplier(multiplier: turboWinInfo.Multiplier.GetValueOrDefault());
            // Counting down needs both a non-negative remaining time and the active state.
            if (leftTime.TotalSeconds >= 0 && turboWinInfo.State == TurboWinState.Active.GetDescription())
            {
                TurboStates.SendEventIfNeeded("turbo_purchase");
                // A booster from the free promotion gets the "dis" button state; any other source
                // offers an upgrade purchase.
                BoostBtn.SendEventIfNeeded((turboWinInfo.Source == TurboWinSource.FreeTurboPromotion.GetDescription())
                    ? "dis"
                    : "upPurchase");
                TimerStates.SendEventIfNeeded(leftTime.TotalSeconds <= LeftSecondsTillShowTimerFlicker
                    ? "timer_flicker"
                    : "timer_default");

                _turboTimer.Text = TimeUtils.FormatFeatureTimer(leftTime, "");
            }
            else
            {
                TurboStates.SendEventIfNeeded("turbo_default");
                BoostBtn.SendEventIfNeeded((turboWinInfo.Source == TurboWinSource.FreeTurboPromotion.GetDescription()) 
                    ? "dis"
                    : "up");

                // The && binds before ||, so this is a shown result, or an active booster whose
                // time is up; an active booster with exactly zero seconds was already caught
                // above, so here its time is negative.
                if (turboWinInfo.State == TurboWinState.ShowResult.GetDescription() ||
                    turboWinInfo.State == TurboWinState.Active.GetDescription() && leftTime.TotalSeconds <= 0)
                {
                    // If another flow is running nothing happens now, and a later tick tries
                    // again.
                    if (!_timerEndPopupShowing && !_flowCoordinator.HasRunningFlows)
                    {
                        _timerEndPopupShowing = true;
                        try
                        {
                            // The spinner covers both steps: booster data is refreshed first, then
                            // the collect flow runs.
                            using (_contextHolder.RootContext.ViewContext.SpinningSection())
                            {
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

            // A null Value makes the comparison false, so the indicator is hidden; otherwise it
            // shows the remaining booster count.
            if (turboWinInfoAggregateResponse.Value?.RestBoostersCount.GetValueOrDefault() > 0)
            {
                Indicator.SendEventIfNeeded("show");
                Value.Text = turboWinInfoAggregateResponse.Value.RestBoostersCount.ToString();
            }
            else
            {
                Indicator.SendEventIfNeeded("hide");
            }
        }

        private void SetMultiplier(double multiplier)
        {
            // The multiplier is shown as the gain over 1 in whole percent: 1.25 becomes "25%" and
            // 2.0 becomes "100%".
            var multiplierStr = $"{(int)(System.Math.Round((multiplier - 1) * 100))}%";
            _boostTxt.Text = multiplierStr;
        }

        protected override void OnBoostBtnClicked()
        {
            // Opens the shop, marked as started from the lobby turbo-win icon.
            _flowCoordinator.ShowShop(PaymentPageInitiator.TurboWinInLobby);

        }

        protected override void OnInfoBtnClicked()
        {
            _flowCoordinator.StartFlow(new FlowDescription("info_popup",
                new FlowActionDescription("info_popup")));
        }

        /// <summary>
        /// Any other turbo-win icon can take this one's place; UpdateFrom copies nothing, because
        /// each icon rereads the holder on every tick.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is TurboWinIcon;
        }
        
        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
