/*
 * Shows a progressive jackpot winner notice as a timed toast with no close buttons. The
 * constructor captures the winner record, multiplier, avatar and machine icon. ShowToast passes
 * all of them to the injected shower, and HideToast asks it to remove the winner, so the shower
 * does the actual drawing.
 */
using System.Collections.Generic;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.Toasts
{
    public class ProgressiveJackpotWinToast : TemporaryToast
    {
        private readonly IProgressiveJackpotWinnerToast _toastShower;
        private readonly ProgressiveJPWinnerHistoryDTO _winnerHistory;
        private readonly double _crmMultiplier;
        private readonly Texture2D _userAva;
        private readonly Node _machineIcon;

        public ProgressiveJackpotWinToast(IProgressiveJackpotWinnerToast toastShower,
                ProgressiveJPWinnerHistoryDTO winnerHistory,
                double crmMultiplier,
                Texture2D userAva,
                Node machineIcon)
        {
            _toastShower = toastShower;
            _winnerHistory = winnerHistory;
            _crmMultiplier = crmMultiplier;
            _userAva = userAva;
            _machineIcon = machineIcon;
        }

        /// <summary>
        /// Ignores the config and returns 5000, so every winner toast uses the same delay.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return 5000;
        }

        /// <summary>
        /// Yields nothing, so this toast offers no close buttons.
        /// </summary>
        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            yield break;
        }

        protected override void ShowToast(ToastsView view)
        {
            // A missing WinAmount is passed on as 0 through GetValueOrDefault.
            _toastShower.DisplayJackpotWinner(
                _winnerHistory.WinAmount.GetValueOrDefault(),
                _winnerHistory.JackpotName,
                _winnerHistory.UserId,
                _winnerHistory.UserName,
                _crmMultiplier,
                _userAva,
                _machineIcon);
        }

        protected override void HideToast(ToastsView view)
        {
            _toastShower.RemoveJackpotWinner();
        }
    }
}
