/*
 * Tooltip rule that fires once when an active turbo-win booster has under five minutes left. It
 * uses the same remaining-time formula as the other rules and sets the Shown latch on its first
 * hit. TryShowTooltip sends the show event to InfoTip_0, the same node that InfoTooltipRule0
 * drives. Reset clears the latch and restarts that node's state machine only when the rule does
 * not apply right now.
 */
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.TurboWins.Tooltips
{
    internal class InfoTooltipRule2 : IInfoTooltipRule
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly TurboWinsView _view;
        public bool Shown { get; private set; }

        public InfoTooltipRule2(TurboWinHolder turboWinHolder, TurboWinsView view)
        {
            _turboWinHolder = turboWinHolder;
            _view = view;
        }

        public bool TryApplyRule()
        {
            var turboBoosterResponse = _turboWinHolder.TurboWinInfo.Value?.Booster;
            if (turboBoosterResponse != null && turboBoosterResponse.State == TurboWinState.Active.GetDescription())
            {
                var leftTime = _turboWinHolder.TurboWinInfo.Time.AddMilliseconds(turboBoosterResponse.TimeToEndMs.GetValueOrDefault()) - System.DateTime.UtcNow;
                // With 4 min 30 s left the rule fires; with 5 min or more, or with negative time
                // after expiry, it does not.
                if (leftTime.TotalSeconds >= 0 && leftTime.TotalMinutes < 5 && !Shown)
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
            // Restarting InfoTip_0 here also resets the tooltip shown by InfoTooltipRule0, because
            // the two rules share that node.
            if (!TryApplyRule())
            {
                Shown = false;
                _view.InfoTip_0.StateMachine.Restart();
            }
        }
    }
}
