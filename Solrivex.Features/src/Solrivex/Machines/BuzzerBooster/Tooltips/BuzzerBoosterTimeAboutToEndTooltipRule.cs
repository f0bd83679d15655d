/*
 * Decides when to show the buzzer booster's about-to-end toast and hides it after a set time.
 * TryShowTooltip shows the toast only when a booster is active, its remaining time lies between
 * zero and the configured threshold, and the service's shown flag is clear. It then sets that
 * flag, raises a client event and starts the hide timer. Reset clears the flag and restarts the
 * toast's state machine so the toast can show again.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.BuzzerBooster;
using Solrivex.Common;
using Solrivex.Common.UI.Tooltips;
using Solrivex.Common.Services;
using Solrivex.Features.BuzzerBooster.ClientEvents;
using Pulse;

namespace Solrivex.Machines.BuzzerBooster.Tooltips
{
    public class BuzzerBoosterTimeAboutToEndTooltipRule : InfoTooltipRule
    {
        private readonly IBuzzerBoosterService _buzzerBoosterService;

        private readonly PopupsBuzzerBoosterInLobbyTooltipViewBase _view;
        private readonly GameTimer _hideTimer;

        private readonly int _leftSecondsToShow;
        private readonly IBuzzerBoosterClientEvents _clientEvents;

        public override bool Shown => _buzzerBoosterService.TimeAboutToEndTooltipShown;


        public BuzzerBoosterTimeAboutToEndTooltipRule(IBuzzerBoosterService buzzerBoosterService, IClientProperties clientProperties, IBuzzerBoosterClientEvents clientEvents,
            PopupsBuzzerBoosterInLobbyTooltipViewBase view)
        {
            _buzzerBoosterService = buzzerBoosterService;
            _clientEvents = clientEvents;
            _view = view;

            // Defaults to 300 seconds, so the toast qualifies once fewer than five minutes remain.
            _leftSecondsToShow = clientProperties.Get ("features.buzzerBooster.aboutToEndToastSecondsToShow", 300);
            // The duration property is in seconds and is converted to milliseconds, so the default
            // 15 gives 15000.
            int hideMillis = clientProperties.Get("features.buzzerBooster.aboutToEndToastShowDuration", 15) * 1000;


            _hideTimer = new GameTimer(hideMillis, hideMillis);
        }

        public override void Initialize()
        {
            _hideTimer.Elapsed += OnHideTimerElapsed;
        }

        public override void Deinitialize()
        {
            _hideTimer.Elapsed -= OnHideTimerElapsed;
        }

        public override bool TryApplyRule()
        {
            var boosterInfo = _buzzerBoosterService.ActiveBoosterInfo?.Value;
            if (boosterInfo != null)
            {
                var leftTime = _buzzerBoosterService.TimeToEnd;
                // Zero counts but negative time does not; with the default of 300, 299.5 seconds
                // left qualifies and 300 does not.
                if (leftTime.TotalSeconds >= 0.0f && leftTime.TotalSeconds < _leftSecondsToShow && !Shown)
                {
                    return true;
                }
            }

            return false;
        }

        public override void TryShowTooltip()
        {
            if (TryApplyRule())
            {
                _clientEvents.BeforeEndToast();
                _buzzerBoosterService.TimeAboutToEndTooltipShown = true;
                _view.toast_show_toast();
                _hideTimer.Start();
            }
        }

        public override void Reset()
        {
            _buzzerBoosterService.TimeAboutToEndTooltipShown = false;
            _view.Toast.StateMachine.Restart();
        }

        private void OnHideTimerElapsed()
        {
            _view.toast_default_toast();
            // Stopped after one firing, so the toast is hidden once per show.
            _hideTimer.Stop();
        }
    }
}
