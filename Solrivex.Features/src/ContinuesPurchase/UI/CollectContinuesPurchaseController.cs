/*
 * Drives the collect screen of continues purchase. On initialization it reads the VIP
 * purchase-bonus multiplier, asks the service to collect the reward, records a Displayed or Fail
 * analytics event, wires the collect button and fills the view. A click starts coins from the
 * button through the balance updater, waits 800 ms and completes the operation with a CardConfig
 * built from the collect response. SetConfig must be called before initialization, since the card
 * id and purchase counts come from that config.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.ContinuesPurchase.ClientEvents;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Payment.Dto;
using Pulse;

namespace Solrivex.Features.ContinuesPurchase.UI
{
    public class CollectContinuesPurchaseController : OperationControllerBase<CollectContinuesPurchaseBonusOperation, CollectContinuesPurchaseView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAnalyticsService _analyticsService;
        private readonly IContinuesPurchaseService _continuesPurchaseService;
        private readonly IVipManager _vipManager;

        /// <summary>
        /// Config supplied by the operation, used for the card id in analytics and for purchase
        /// counts; _cardConfig below is rebuilt from the collect response and becomes the operation
        /// result.
        /// </summary>
        private Services.CardConfig _config;
        private int _currentCardIndex;
        private bool _lastCard;
        private Services.CardConfig _cardConfig;
        private ContinuesPurchaseCollectResponse _collectResponse;

        public CollectContinuesPurchaseController(CollectContinuesPurchaseView view,
            CollectContinuesPurchaseBonusOperation operation,
            IBalanceUpdater balanceUpdater,
            IAnalyticsService analyticsService,
            IContinuesPurchaseService continuesPurchaseService,
            IVipManager vipManager) 
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _analyticsService = analyticsService;
            _continuesPurchaseService = continuesPurchaseService;
            _vipManager = vipManager;
        }

        public void SetConfig(Services.CardConfig config)
        {
            _config = config;
        }
        
        protected override async Task OnInitializeAsync()
        {
            OnInitialize();
            
            // Fetched before the try block, so a failure here propagates without a Fail event.
            var multiplier = await GetVipPurchaseMultiplier().ConfigureAwait(false);

            try
            {
                 // A null response counts as a failed collect.
                 _collectResponse = await _continuesPurchaseService.CollectContinuesPurchase().ConfigureAwait(false);
        
                 if (_collectResponse != null)
                 {
                     _cardConfig = new Services.CardConfig(_collectResponse);
                 }
                 else
                 {
                     throw new System.InvalidOperationException("Collect response is empty.");
                 }
            }
            catch (System.Exception e)
            {
                // The failure is tracked with the exception message and rethrown, so
                // initialization still fails for the caller.
                _analyticsService.TrackEvent(new ContinuesPurchaseCompleteClientEvent(_config.ConfigData.CardId, ContinuesPurchaseCompleteActions.Fail, e.Message));
                throw;
            }
            
            _analyticsService.TrackEvent(new ContinuesPurchaseCompleteClientEvent(_config.ConfigData.CardId, ContinuesPurchaseCompleteActions.Displayed));
            
            SetupEventHandler(
                (act) => View.CollectBtnClicked += act,
                (act) => View.CollectBtnClicked -= act,
                CollectClicked);

            // Card index for the latest completed purchase; subtracting 1 turns the count into a
            // zero-based purchase index, so 3 completed purchases give purchase index 2.
            _currentCardIndex = _config.GetCardIndexForPurchase(_config.CompletedPurchaseCount - 1);
            // True when no multiplier follows the current card: with 5 multipliers, index 4 gives
            // 5 <= 5, so true, while index 3 gives false.
            _lastCard = _config.ConfigData.Multipliers.Count <= _currentCardIndex + 1;

            View.SetupReward(_cardConfig, _collectResponse, multiplier);
        }

        private async Task<double> GetVipPurchaseMultiplier()
        {
            var benefits = await _vipManager.GetBenefits().ConfigureAwait(false);
            var multiplier = benefits.GetBenefit(VipBenefit.PurchaseBonus);
            return multiplier;
        }

        private async Task CollectClicked()
        {
            var startPosition = View.GetCollectBtnPosition(_lastCard, _currentCardIndex);
            
            _balanceUpdater.ResumeUpdateWithCoin(startPosition);
            
            // Gives the coin animation time to play before the operation completes.
            await GameTimer.Wait(800).ConfigureAwait(false);
            
            Operation.Complete(_cardConfig);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Balance updates are resumed on every stop, including when the popup stops without a
            // collect click.
            _balanceUpdater.ResumeUpdate();
        }
    }
}
