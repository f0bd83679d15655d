/*
 * Tooltip rule that fires once when an active turbo-win booster has less than half of its duration
 * left. TryApplyRule computes the remaining time as the snapshot time plus TimeToEndMs minus the
 * current UTC time, and sets the Shown latch when the rule fires. TryShowTooltip sends the show
 * event to InfoTip_0 on that first hit. Reset clears the latch and restarts the tooltip's state
 * machine only when the rule does not apply right now.
 */
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.TurboWins.Tooltips
{
    internal class InfoTooltipRule0 : IInfoTooltipRule
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly TurboWinsView _view;
        public bool Shown { get; private set; }

        public InfoTooltipRule0(TurboWinHolder turboWinHolder, TurboWinsView view)
        {
            _turboWinHolder = turboWinHolder;
            _view = view;
        }



        public bool TryApplyRule()
        {
            var turboWinInfo = _turboWinHolder.TurboWinInfo.Value?.Booster;
            if (turboWinInfo != null && turboWinInfo.State == TurboWinState.Active.GetDescription())
            {
                var leftTime = _turboWinHolder.TurboWinInfo.Time.AddMilliseconds(turboWinInfo.TimeToEndMs.GetValueOrDefault()) - System.DateTime.UtcNow;
                // With DurationSeconds 600 and 250 s left, 250/600 ≈ 0.42 < 0.5, so the rule
                // fires. A null duration divides by 0.0 and gives Infinity, or NaN at exactly 0 s,
                // and neither is below 0.5. Negative time means the booster has expired and is
                // excluded.
                if (leftTime.TotalSeconds >= 0 && leftTime.TotalSeconds / turboWinInfo.DurationSeconds.GetValueOrDefault() < 0.5 && !Shown)
                {
                    Shown = true;
                    return true;
                }
            }

            return false;
        }

        public void TryShowTooltip()
        {
            if (TryApplyRule())
            {
                _view.InfoTip_0.SendEventIfNeeded("infoTooltip_show");
            }
        }

        public void Reset()
        {
            // TryApplyRule has side effects: if the rule would fire now, it sets Shown and returns
            // true, so Reset leaves the tooltip marked as shown and does not restart it.
            if (!TryApplyRule())
            {
                Shown = false;
                _view.InfoTip_0.StateMachine.Restart();
            }
        }
    }
}
