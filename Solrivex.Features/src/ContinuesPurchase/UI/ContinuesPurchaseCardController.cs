/*
 * Controls the continues-purchase card popup, which shows the current card's multiplier and a row
 * of step buttons for purchases. Initialization wires the close button, tracks a Displayed event
 * and draws the card, leaving purchases not yet seen disabled; OnStartAsync then animates those
 * unseen purchases one by one. An optional reset timer reloads the config and redraws the card.
 * When closing by button is off, a 3.5 s timer completes the operation instead. SetConfig must run
 * before initialization.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.Services;
using Pulse;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class ContinuesPurchaseCardController : OperationControllerBase<ContinuesPurchaseCardOperation, ContinuesPurchaseCardPopup>
    {
        private readonly IAnalyticsService _analytics;
        private readonly IContinuesPurchaseManager _continuesPurchaseManager;
        private CardConfig _config;
        private bool _closeByButton;
        /// <summary>
        /// Created only when the config has a positive TimeToCardReset; cleared when it fires, so
        /// OnStop does not detach it again.
        /// </summary>
        private Pulse.GameTimer _resetTimer;
        private Pulse.GameTimer _closePopupTimer;
        
        public ContinuesPurchaseCardController(ContinuesPurchaseCardPopup view, 
            ContinuesPurchaseCardOperation operation,
            IAnalyticsService analytics,
            IContinuesPurchaseManager continuesPurchaseManager) 
            : base(view, operation)
        {
            _analytics = analytics;
            _continuesPurchaseManager = continuesPurchaseManager;
        }

        public void SetConfig(CardConfig config, bool closeByButton)
        {
            _config = config;
            _closeByButton = closeByButton;
        }

        protected override async Task OnInitializeAsync()
        {
            SetupActionEventHandler(
                (act) => View.CloseBtnClicked += act, 
                (act) => View.CloseBtnClicked -= act, 
                CloseClicked);
            
            _analytics.TrackEvent(new ContinuesPurchaseActionClientEvent(_config.ConfigData.CardId, ContinuesPurchaseCardActions.Displayed));

            await InitInternal();

            if (!_closeByButton)
            {
                _closePopupTimer = new Pulse.GameTimer(3500);
                _closePopupTimer.Elapsed += OnCloseTimerElapsed;
                _closePopupTimer.Start();
                View.CloseBtn_hide();
            }
        }

        private void OnCloseTimerElapsed()
        {
            Operation.Complete(CardPopupResult.Close);
        }

        private async Task InitInternal()
        {
            var currentCardIndex = _config.GetCurrentCardIndex();

            // With a reward waiting, the card shown is the previous one, clamped at 0: index 2
            // becomes 1, and index 0 stays 0.
            if (_config.RewardAvailable)
            {
                currentCardIndex = Math.Max(0, currentCardIndex - 1);
            }
            
            var multiplier = _config.ConfigData.Multipliers[currentCardIndex];
            View.SetCard(currentCardIndex, multiplier, _config.ConfigData.TimeToCardReset);

            // Continues on the game's context before the step buttons are changed.
            await SwitchContext.To(View.Game);

            // Purchases already seen get their final Gift or Collected state at once; 3 completed
            // with 1 unseen sets indices 0 and 1.
            for (int purchaseIndex = 0; purchaseIndex < _config.CompletedPurchaseCount - GetUnseenPurchaseCountSafe(_config); purchaseIndex++)
            {
                View.SetBtnState(purchaseIndex, _config.IsPurchaseIndexGifted(purchaseIndex) ? StepBtnState.Gift : StepBtnState.Collected);
            }

            // From the first unseen purchase up to the maximum, all steps start disabled; the
            // unseen ones are animated later in OnStartAsync.
            for (int purchaseIndex = _config.CompletedPurchaseCount - GetUnseenPurchaseCountSafe(_config); purchaseIndex < _config.GetMaxPurchaseCount(); purchaseIndex++)
            {
                View.SetBtnState(purchaseIndex, StepBtnState.Dis);
            }

            if (_config.ConfigData.OnTheHousePurchases != null && _config.ConfigData.OnTheHousePurchases.Any())
            {
                View.txtStates_text_0();
            }
            else
            {
                View.txtStates_text_1();
            }

            // A null TimeToCardReset compares false, so no timer starts.
            if (_config.ConfigData.TimeToCardReset > 0)
            {
                _resetTimer = new Pulse.GameTimer(_config.ConfigData.TimeToCardReset.Value);
                _resetTimer.Elapsed += OnResetTimerElapsed;
                _resetTimer.Start();
            }
        }

        private int GetUnseenPurchaseCountSafe(CardConfig config)
        {
            // Caps the unseen count at the completed count so the first unseen index is never
            // negative: 5 unseen with 3 completed gives 3, so the first unseen index is 0.
            return config.UnseenPurchaseCount > config.CompletedPurchaseCount
                ? config.CompletedPurchaseCount
                : config.UnseenPurchaseCount;
        }

        private async void OnResetTimerElapsed()
        {
            _resetTimer.Elapsed -= OnResetTimerElapsed;
            _resetTimer = null;

            _config = await _continuesPurchaseManager.GetConfig().ConfigureAwait(false);

            // Hides step buttons 0 to 4 before InitInternal redraws them from the fresh config,
            // which may also start a new reset timer.
            for (int i = 0; i <= 4; i++)
            {
                View.SetBtnState(i, StepBtnState.Hide);
            }
   
            await InitInternal();
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CloseBtnClicked -= CloseClicked;
            
            // Detaching the timer handlers keeps them from completing or redrawing after the
            // controller stops.
            if (_resetTimer != null)
            {
                _resetTimer.Elapsed -= OnResetTimerElapsed;
            }
            
            if (_closePopupTimer != null)
            {
                _closePopupTimer.Elapsed -= OnCloseTimerElapsed;
            }
        }

        private void CloseClicked()
        {
            _analytics.TrackEvent(new ContinuesPurchaseActionClientEvent(_config.ConfigData.CardId, ContinuesPurchaseCardActions.Closed));
            Operation.Complete(CardPopupResult.Close);
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);

            await SwitchContext.To(View.Game);

            // Plays the transition for each unseen purchase in order, 1400 ms apart; 3 completed
            // with 1 unseen animates only index 2.
            for (int purchaseIndex = _config.CompletedPurchaseCount - GetUnseenPurchaseCountSafe(_config); purchaseIndex < _config.CompletedPurchaseCount; purchaseIndex++)
            {
                View.SetBtnState(purchaseIndex, _config.IsPurchaseIndexGifted(purchaseIndex) ? StepBtnState.TransitionToGift : StepBtnState.TransitionToCollected);
                await GameTimer.Wait(1400);
            }
            
            // With a reward available, the popup completes itself with Close once the animations
            // have finished.
            if (_config.RewardAvailable)
            {
                Operation.Complete(CardPopupResult.Close);
            }
        }

        private void BuyBtnClicked()
        {
            _analytics.TrackEvent(new ContinuesPurchaseActionClientEvent(_config.ConfigData.CardId, ContinuesPurchaseCardActions.Clicked));
            Operation.Complete(CardPopupResult.Shop);
        }
    }
}
