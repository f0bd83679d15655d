/*
 * Shows a popup that sells the single draws payment option held in the Valdaria manager's state
 * and completes with a bool. Initialization checks that the state holds a source-aware payment
 * option wrapper, then prepares price formatting asynchronously and fills the draws, loyalty and
 * price texts. The buy button runs the purchase inside a spinner section with scoped failure,
 * success and analytics handlers, and the close button completes with false. Show, Click and Close
 * payment popup events are reported along the way.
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
using Facebook.Common;
using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaBuyDrawsController : OperationControllerBase<ValdariaBuyDrawsOperation, ValdariaBuyDrawsView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaBuyDrawsController");

        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly IValdariaClientEvents _valdariaClientEvents;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IValdariaManager _valdariaManager;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;

        public ValdariaBuyDrawsController(ValdariaBuyDrawsView view, ValdariaBuyDrawsOperation operation,
            IBalanceUpdater balanceUpdater, IValdariaClientEvents valdariaClientEvents, IAppSettings appSettings,
            IPriceFormatter priceFormatter, IValdariaManager valdariaManager,
            IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService, IAnalyticsService analyticsService, IFbLogger fbLogger)
            : base(view, operation)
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
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, OnBuyClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseClicked);
        }

        protected override void OnInitialize()
        {
            // Without a payment option there is nothing to sell, so the popup completes at once
            // with true; the Show event below is still sent.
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
            // Checked again here; when the option is absent the texts are left as they are and
            // only an info line is logged.
            if (_valdariaManager.State?.SourceAwarePaymentOptionWrapper != null)
            {
                // Price data for this one option is prepared before SetupLocalPriceSafe formats
                // the price text from it.
                await _priceFormatter.Prepare(new List<PaymentOptionDTO> { _valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption }).ConfigureAwait(false);
                // Math.Round uses banker's rounding by default, so a StartValue of 12.5 shows 12
                // and 13.5 shows 14.
                View.DrawsTxt.Text = NumberFormatter.Format(Math.Round(_valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption.StartValue));
                // Absent contribution points are shown as 0.
                View.LoyaltyTxt.Text = NumberFormatter.Format(_valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption.ContributionPoints ?? 0);
                View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, _valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption);
            }
            else
            {
                Log.Info("Payment option is null");
            }
        }

        private async Task OnBuyClicked()
        {
            _valdariaClientEvents.PaymentPopupEvent(ValdariaEventValue.Click);
            using (Operation.Context.ViewContext.SpinningSection())
            {
                try
                {
                    // Any exception from the purchase is logged and swallowed, and the spinner
                    // section is disposed either way before the operation completes.
                    await PurchaseGame(_valdariaManager.State.SourceAwarePaymentOptionWrapper.PaymentOption);
                }
                catch (Exception e)
                {
                    Log.Error("Payment failed", e);
                }
            }

            // Completes with true after every buy attempt, whatever PaymentStatus is returned or
            // error is raised.
            Operation.Complete(true);
        }

        private async Task<PaymentStatus> PurchaseGame(PaymentOptionDTO paymentOption)
        {
            // Three scopes wrap the purchase: a failed server transaction opens
            // DisplayPurchaseFailed, success is routed to ValdariaPurchaseSuccessHandler, and an
            // analytics object tagged valdaria tracks the option. All three are disposed in
            // reverse order once Purchase returns or throws.
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (_paymentSituationsFacade.WithSuccessHandler(typeof(ValdariaPurchaseSuccessHandler)))
            using (new SimplePaymentOptionPaymentAnalytics("valdaria", "valdaria_purchase", "VALDARIA_", paymentOption,
                    _paymentService, _analyticsService, _fbLogger))
            {
                // The source comes from the state's wrapper, and the option's own id is passed as
                // the feature id.
                return await _paymentService.Purchase(
                    paymentOption: paymentOption,
                    source: _valdariaManager.State.SourceAwarePaymentOptionWrapper.Source,
                    featureId: paymentOption.Id).ConfigureAwait(false);
            }
        }

        private Task DisplayPurchaseFailed()
        {
            // Reuses the VIP feature's purchase-failed popup, opened as a child of this operation.
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        private async Task OnCloseClicked()
        {
            // False marks a dismissal without buying, the same result the back key gives in
            // ValdariaBuyDrawsOperation.
            Operation.Complete(false);
        }
    }
}
