/*
 * Drives the final turbo win popup, where both the play and close buttons complete its operation.
 * On initialization it shows the duration and bonus percentage of the last queued booster, or of
 * the current booster when the queue is empty or missing. ShowFinalTurboWinPopupOperation passes
 * in the finished-purchase response, which is only stored here.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using System;
using System.Linq;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class FinalTurboWinPopupController : OperationControllerBase<ShowFinalTurboWinPopupOperation, FinalTurboWinPopup>
	{
        private readonly TurboWinHolder _turboWinHolder;
        private FinishedPurchaseDTO _finishedPurchase;

        public FinalTurboWinPopupController(FinalTurboWinPopup view, ShowFinalTurboWinPopupOperation operation,
            TurboWinHolder turboWinHolder)
            : base(view, operation)
        {
            _turboWinHolder = turboWinHolder;
        }

        public void SetFinishPurchaseResponse(FinishedPurchaseDTO finishedPurchase)
        {
            _finishedPurchase = finishedPurchase;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
        
            // The play button has no handler of its own; it closes the popup the same way the
            // close button does.
            SetupActionEventHandler(act => View.PlayBtnClicked += act, act => View.PlayBtnClicked -= act, OnCloseBtnClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);

            var turboWinsBoosterAggregateResponse = _turboWinHolder.TurboWinInfo?.Value;
            
            if (turboWinsBoosterAggregateResponse != null)
            {
                // LastOrDefault gives null for an empty queue and ?. covers a null queue, so both
                // cases fall back to the current Booster.
                var lastBoosterInQueue = turboWinsBoosterAggregateResponse.BoostersQueue?.LastOrDefault();

                var availableBooster = lastBoosterInQueue ?? turboWinsBoosterAggregateResponse.Booster;
                // A missing duration is shown as zero time.
                var duration = TimeSpan.FromSeconds(availableBooster.DurationSeconds ?? 0);
                View.ModesHoursMinutesTxt.Text = TimeUtils.FormatFeatureTimer(duration, string.Empty);
                // The multiplier becomes a bonus percent: a multiplier of 2 gives (2 - 1) * 100 =
                // 100%.
                View.PercentText.Text = (((availableBooster.Multiplier ?? 0) - 1) * 100).ToString() + '%';
            }
            
            // The final-popup mode is applied whether or not booster info was available.
            View.Modes_final_popup_0();
        }

        private void OnCloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
