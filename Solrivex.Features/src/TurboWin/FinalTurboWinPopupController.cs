/*
 * Drives the popup shown after a turbo-win purchase. It fills the coin, timer, percentage and
 * loyalty text from the purchase result and the held booster state, then completes the operation
 * when play or close is pressed. The purchase result arrives through SetFinishPurchaseResponse,
 * and that must happen before OnInitialize, which reads it without a null check.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.TurboWin.UI;
using Solrivex.Network.Api.Payment.Dto;
using System;

namespace Solrivex.Features.TurboWin
{
    public class FinalTurboWinPopupController :
        OperationControllerBase<ShowFinalTurboWinPopupOperation, FinalTurboWinPopup>
    {
        private readonly TurboWinHolder _turboWinHolder;
        private FinishedPurchase _finishedPurchase;

        public FinalTurboWinPopupController(FinalTurboWinPopup view,
            ShowFinalTurboWinPopupOperation operation, 
            TurboWinHolder turboWinHolder) : base(view,
            operation)
        {
            _turboWinHolder = turboWinHolder;
        }

        /// <summary>
        /// ShowFinalTurboWinPopupOperation calls this right after the controller is created.
        /// </summary>
        public void SetFinishPurchaseResponse(FinishedPurchase finishedPurchase)
        {
            _finishedPurchase = finishedPurchase;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Play is wired to the same handler as close, so both just finish the operation.
            SetupActionEventHandler(
                act => View.PlayBtnClicked += act,
                act => View.PlayBtnClicked -= act,
                OnCloseBtnClicked
            );
            
            SetupActionEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseBtnClicked
            );

            // The holder stores null here while the booster is disabled, so this popup needs an
            // active booster.
            var turboWinsBoosterResponse = _turboWinHolder.TurboWinInfo.Value;
            var duration = TimeSpan.FromSeconds(turboWinsBoosterResponse.DurationSeconds.GetValueOrDefault());
            View.Win_coins.Text = NumberFormatter.Format(_finishedPurchase.PurchaseTransaction.PurchaseItemValue.GetValueOrDefault(), 2);
            TurboWinIcon.SetupTimerText(View.TimerStates, duration, View.HoursMinutesTxt, View.HoursTxt, View.MinutesTxt);
            // A multiplier of 1.5 shows as "50%": (1.5 - 1) * 100.
            View.PercentText.Text = (turboWinsBoosterResponse.Multiplier.GetValueOrDefault() - 1) * 100 + "%";
            if (_finishedPurchase.Contribution != null)
            {
                View.LoyaltyPointsTxt.Text = NumberFormatter.Format(_finishedPurchase.Contribution.Points.GetValueOrDefault(), 2);
            }

            // An UpdatedTimes of zero selects mode 0; any other count selects mode 1.
            if (turboWinsBoosterResponse.UpdatedTimes == 0)
            {
                View.Modes_final_popup_0();
            }
            else
            {
                View.Modes_final_popup_1();
            }
        }

        private void OnCloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
        }     
    }
}
