/*
 * Drives the main piggy popup. On start it prepares price formatting for the payment option, and
 * also for the no-promo option during a sale. It then shows values, wires the view buttons and
 * shows the tutorial tooltip once. Buying runs BuyClicked → BuyPiggy → PurchasePig. On a completed
 * payment it shows the rewards, breaks the pig and sets _piggyIsBought, which
 * FantasticRacePiggyOperation reads when finishing. _refreshTask links the purchase to the collect
 * button, so collecting waits for the race refresh.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.Piggy.Services;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    public class FantasticRacePiggyController : OperationControllerBase<FantasticRacePiggyOperation,
        FantasticRacePiggyView>
    {
        /// <summary>
        /// Static, so one logger is shared by every controller instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRacePiggyController>();

        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IFantasticRaceManager _fantasticRaceManager;
        private readonly IFantasticRacePiggyManager _piggyManager;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// True only after a Completed or ProbablyCompleted payment. It gates ManualBreakPiggy and
        /// is read by the operation to decide on the congrats flow.
        /// </summary>
        private bool _piggyIsBought;
        /// <summary>
        /// Null until a purchase attempt returns without throwing. Then it holds the race refresh
        /// started by BuyPiggy.
        /// </summary>
        private Task _refreshTask;
        public bool PiggyIsBought => _piggyIsBought;

        public FantasticRacePiggyController(
            FantasticRacePiggyView view,
            FantasticRacePiggyOperation operation,
            IFbLogger fbLogger,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IFantasticRaceManager fantasticRaceManager,
            IFantasticRacePiggyManager piggyManager,
            IClientProperties clientProperties,
            IPriceFormatter priceFormatter) : base(view, operation)
        {
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _fantasticRaceManager = fantasticRaceManager;
            _piggyManager = piggyManager;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _fbLogger = fbLogger;
        }

        protected override async Task OnInitializeAsync()
        {
            // When no piggy info is present, values and payment info are skipped, but the buttons
            // are still wired and the tutorial still runs.
            var piggyDto = _piggyManager.PiggyBankInfo;

            if (piggyDto is not null)
            {
                await _priceFormatter.Prepare(new List<PaymentOptionBase> {piggyDto.PaymentOptionWrapper.PaymentOption}, false);
                // During a sale the no-promo option is prepared too, so both payment options are
                // formatted before ShowPaymentInfo.
                if (piggyDto.HasSalePromotion())
                    await _priceFormatter.Prepare(new List<PaymentOptionBase> {piggyDto.PaymentOptionNoPromoWrapper.PaymentOption}, false);
                ShowCollectableValues(piggyDto);
                View.ShowPaymentInfo(piggyDto);
                View.ShowMaxOut(piggyDto);
            }

            // Each call passes both the subscribe and the unsubscribe action for one view event
            // together with its handler.
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, BackClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.BuyBtnClicked += act, act => View.BuyBtnClicked -= act, BuyClicked);
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);
            SetupEventHandler(act => View.PigBtnClicked += act, act => View.PigBtnClicked -= act, ManualBreakPiggy);

            await ShowTutorial();
        }

        private async Task ShowTutorial()
        {
            // Once the manager reports the tutorial as shown, nothing happens. Otherwise the
            // tooltip is shown and the flag is saved.
            if (_piggyManager.TutorialIsShown) return;

            View.ToturialTooltip.SendEvent("tooltip_show");
            await _piggyManager.SaveTutorialShown();
        }

        private Task BackClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<FantasticRacePiggyInfoOperation>();
        }

        private async Task BuyClicked()
        {
            var state = _fantasticRaceManager.State;

            // Without race state the buy tap is ignored and no payment starts.
            if (state is null)
            {
                return;
            }

            await BuyPiggy(false);
        }

        private Task ManualBreakPiggy()
        {
            // Tapping the pig before a successful purchase does nothing.
            if(!_piggyIsBought) return Task.CompletedTask;
            View.BreakInner(true);
            return Task.CompletedTask;
        }

        private async Task CollectClicked()
        {
            // Waits for the refresh started by a purchase before closing. If no purchase was
            // attempted, the popup closes at once.
            if (_refreshTask != null)
                await _refreshTask.ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        private void ShowCollectableValues(Network.Api.Common.Dto.HeadlinePiggyBankInfoDTO piggyDto)
        {
            int multiplier = piggyDto.GetChipsMultiplier();
            View.ShowCollectableValues(piggyDto.State.Collectibles.GetSorted(), multiplier, true);
        }

        /// <summary>
        /// Returns true only for a Completed or ProbablyCompleted payment. Any other status, or an
        /// exception, returns false and leaves _piggyIsBought unchanged.
        /// </summary>
        private async Task<bool> BuyPiggy(bool complete)
        {
            try
            {
                var res = await PurchasePig().ConfigureAwait(false);
                
                // The refresh starts for every returned status, including failed or cancelled
                // payments, but not when PurchasePig throws.
                _refreshTask = _fantasticRaceManager.Refresh();

                if (res == PaymentStatus.Completed || res == PaymentStatus.ProbablyCompleted)
                {
                    View.ShowCollectedValues(_piggyManager.PurchasedRewards, true);

                    // Defaults to false. In that case the refresh is awaited here before the pig
                    // counts as bought. When true, the refresh is left for CollectClicked to
                    // await.
                    bool manualBreak = _clientProperties.Get("piggyBank.manualBreak", false);
                    View.BreakInner(manualBreak);

                    if(_refreshTask != null && !manualBreak) await _refreshTask.ConfigureAwait(false);
                    _piggyIsBought = true;
                    
                    return true;
                }
            }
            catch (System.Exception e)
            {
                // Purchase exceptions are logged and swallowed, so the popup stays open and the
                // method returns false.
                Log.Error("purchase error: ", e);
            }

            return false;
        }

        private async Task<PaymentStatus> PurchasePig()
        {
            // The payment analytics object lives only for the duration of the purchase call and is
            // disposed when it returns or throws.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                var payment = _piggyManager.PiggyBankInfo.PaymentOptionWrapper;

                _fbLogger.LogPurchaseInitiated(payment.PaymentOption.Price, "USD", "civ_piggy_bank_purchase",  payment.PaymentOption.Id.ToString());

                using (Operation.Context.ViewContext.SpinningSection())
                using (new FantasticRacePiggyBankPaymentAnalytics(_paymentService, payment.PaymentOption, _analyticsService, _fbLogger))
                {
                    // Hands back the raw payment status; BuyPiggy decides what counts as success.
                    return await _paymentService.Purchase(payment.PaymentOption, payment.Source,
                        payment.PaymentOption.Id, false).ConfigureAwait(false);
                }
            }
        }
    }
}
