/*
 * Tooltip rule that fires once when an active turbo-win booster has under one minute left. It
 * computes the remaining time the same way as the other rules: the snapshot time plus TimeToEndMs
 * minus the current UTC time. The first hit sets Shown, and TryShowTooltip then sends the show
 * event to InfoTip_1. Reset clears the latch and restarts InfoTip_1's state machine only when the
 * rule does not currently apply.
 */
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.TurboWins.Tooltips
{
    internal class InfoTooltipRule1 : IInfoTooltipRule
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly TurboWinsView _view;
        public bool Shown { get; private set; }

        public InfoTooltipRule1(TurboWinHolder turboWinHolder, TurboWinsView view)
        {
            _turboWinHolder = turboWinHolder;
            _view = view;
        }

        public void TryShowTooltip()
        {
            if (TryApplyRule())
            {
                _view.InfoTip_1.SendEventIfNeeded("infoTooltip_show");
            }
        }
        public bool TryApplyRule()
        {
            var turboBoosterResponse = _turboWinHolder.TurboWinInfo.Value?.Booster;
            if (turboBoosterResponse != null && turboBoosterResponse.State == TurboWinState.Active.GetDescription())
            {
                var leftTime = _turboWinHolder.TurboWinInfo.Time.AddMilliseconds(turboBoosterResponse.TimeToEndMs.GetValueOrDefault()) - System.DateTime.UtcNow;
                // With 45 s left the rule fires; with 61 s, or with negative time after expiry, it
                // does not. Once Shown is true, later ticks return false until Reset.
                if (leftTime.TotalSeconds >= 0 && leftTime.TotalMinutes < 1 && !Shown)
                {
                    Shown = true;
                    return true;
                }
            }

            return false;
        }

        public void Reset()
        {
            // A passing check inside Reset sets Shown and returns true, so the tooltip stays
            // latched and is not restarted.
            if (!TryApplyRule())
            {
                Shown = false;
                _view.InfoTip_1.StateMachine.Restart();
            }
        }
    }
}
