/*
 * Shows a payment popup for the Valdaria option whose extra purchase items are displayed next to
 * the draws, and completes with a bool. Initialization stops early when the state's wrapper or its
 * extra item list is absent. Otherwise it prepares price formatting, fills the draws, price and
 * loyalty texts, picks a booster layout from the item count and hands each item to the view
 * manager. Buying and closing follow the same flow as the plain draws popup: a purchase inside a
 * spinner section with scoped failure, success and analytics handlers, then true, or false on
 * close.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pulse.Scene;
using Facebook.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaExtraPoController : OperationControllerBase<ValdariaExtraPoOperation, ValdariaExtraPoView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ValdariaExtraPoController>();

        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly IValdariaClientEvents _valdariaClientEvents;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IValdariaManager _valdariaManager;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        private readonly IValdariaViewManager _valdariaViewManager;

        public ValdariaExtraPoController(ValdariaExtraPoView view, ValdariaExtraPoOperation operation, 
            IBalanceUpdater balanceUpdater, IValdariaClientEvents valdariaClientEvents, IAppSettings appSettings,
            IPriceFormatter priceFormatter, IValdariaManager valdariaManager, IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService, IAnalyticsService analyticsService, IFbLogger fbLogger,
            IValdariaViewManager valdariaViewManager) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _valdariaClientEvents = valdariaClientEvents;
            _appSettings = appSettings;
            _priceFormatter = priceFormatter;
            _valdariaManager = valdariaManager;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
            _valdariaViewManager = valdariaViewManager;

            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, OnBuyClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
        }

        protected override void OnInitialize()
        {
            // With no payment option the popup completes at once with true, yet the Show event
            // below is still reported.
            if (_valdariaManager.State?.SourceAwarePaymentOptionWrapper == null)
            {
                Operation.Complete(true);
            }

            _valdariaClientEvents.PaymentPopupEvent(ValdariaEventValue.Show);
        }

        protected override void OnStop()
        {
            _valdariaClientEvents.PaymentPopupEvent(ValdariaEventValue.Close);
            base.OnStop();
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            // Read once into a local, so the checks and text setup below all use the same wrapper.
            var paymentOptionWrapper = _valdariaManager.State?.SourceAwarePaymentOptionWrapper;
            if (paymentOptionWrapper == null)
            {
                Log.Error("Payment option is null");
                return;
            }

            // Both early exits log an error and leave the view untouched instead of completing the
            // operation.
            if (paymentOptionWrapper.PaymentOption.ExtraPurchaseItems == null)
            {
                Log.Error("ExtraPurchaseItems == null");
                return;
            }

            // Price data is prepared for this one option before the price text is formatted from
            // it.
            await _priceFormatter.Prepare(new List<PaymentOptionDTO> {paymentOptionWrapper.PaymentOption}).ConfigureAwait(false);
            // Default banker's rounding applies, so a StartValue of 7.5 shows 8 and 6.5 shows 6.
            View.DrawsTxt.Text = NumberFormatter.Format(Math.Round(paymentOptionWrapper.PaymentOption.StartValue));
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, paymentOptionWrapper.PaymentOption);
            View.LoyaltyTxt.Text = NumberFormatter.Format(paymentOptionWrapper.PaymentOption.ContributionPoints);

            // The item count picks the booster layout: 1 gives no_booster, 2 gives booster and 3
            // gives two_booster. An empty list or more than 3 items leaves the layout state
            // unchanged.
            if (paymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 1)
            {
                View.boosterController_boosterController_no_booster();
            }
            else if (paymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 2)
            {
                View.boosterController_boosterController_booster();
            }
            else if (paymentOptionWrapper.PaymentOption.ExtraPurchaseItems.Count == 3)
            {
                View.boosterController_boosterController_two_booster();
            }

            // Each item is passed with the same prize text, the two amount nodes, the two holders
            // and false as the last argument; SetupExtraPurchaseItem decides what is shown where.
            foreach (var extraItem in paymentOptionWrapper.PaymentOption.ExtraPurchaseItems)
            {
                var amountNodes = new List<BitmapTextNode>() {View.Amount, View.Amount_1};
                var holders = new List<Node>() {View.BoosterHolder, View.BoosterHolder_1};
                _valdariaViewManager.SetupExtraPurchaseItem(extraItem, View.PrizeTxt, amountNodes, holders, false);
            }
        }

        private async Task OnBuyClicked()
        {
            _valdariaClientEvents.PaymentPopupEvent(ValdariaEventValue.Click);
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    // Exceptions are logged and dropped, and the spinner section closes before
                    // completion either way.
                    await PurchaseGame(_valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption);
                }
                catch (Exception e)
                {
                    Log.Error("Payment failed", e);
                }
            }

            // True follows every buy attempt, regardless of the returned PaymentStatus.
            Operation.Complete(true);
        }

        private async Task<PaymentStatus> PurchaseGame(PaymentOptionDTO paymentOption)
        {
            // A failed server transaction opens DisplayPurchaseFailed, success is routed to
            // ValdariaPurchaseSuccessHandler, and analytics tagged valdaria track the option. The
            // three scopes are disposed in reverse order when Purchase returns or throws.
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(ValdariaPurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics("valdaria", "valdaria_purchase", "VALDARIA_", paymentOption,
                    _paymentService, _analyticsService, _fbLogger))
            {
                // The source comes from the state's wrapper, and the option's id is passed as the
                // feature id.
                return await _paymentService.Purchase(
                    paymentOption: paymentOption,
                    source: _valdariaManager.State.SourceAwarePaymentOptionWrapper.Source,
                    featureId: paymentOption.Id).ConfigureAwait(false);
            }
        }

        private Task DisplayPurchaseFailed()
        {
            // Opens the VIP purchase-failed popup as a child of this operation.
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        private async Task OnCloseClicked()
        {
            // False means the popup was closed without buying, the same result as the back key in
            // ValdariaExtraPoOperation.
            Operation.Complete(false);
        }
    }
}
