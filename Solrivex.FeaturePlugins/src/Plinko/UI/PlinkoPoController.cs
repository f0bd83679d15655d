/*
 * Drives the Plinko purchase popup that is shown when drops run out. The constructor reports the
 * popup as displayed and wires the view's close and buy buttons and the service's EndFeature to
 * handlers. Initialisation fills in the price, loyalty points and drops from the service's current
 * payment option. Closing the popup or the feature ending completes the operation with false, a
 * completed purchase completes it with true, and stopping reports the popup as closed.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Plinko.ClientEvents;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Facebook.Common;
using MetroLog;
using Solrivex.Common;
using Solrivex.Features.Contests.UI;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoPoController : OperationControllerBase<PlinkoPoOperation, PlinkoPoView>
    {
        private readonly IPlinkoClientEvents _featureClientEvents;
        private readonly IPlinkoService _featureManager;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IAnalyticsService _analyticsService;

        public PlinkoPoController(PlinkoPoView view, PlinkoPoOperation operation, IPlinkoClientEvents featureClientEvents,
            IPlinkoService featureManager, IPriceFormatter priceFormatter, IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory, IFbLogger fbLogger,
            IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService,  IAnalyticsService analyticsService)
        : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _priceFormatter = priceFormatter;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
            _fbLogger = fbLogger;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;

            _featureClientEvents.Popup(PlinkoPopup.NoDrops, PlinkoPopupValue.Displayed);


            // Each handler is registered with matching add and remove lambdas, so its subscription
            // can be undone as well as made.
            SetupEventHandler( 
                                act => View.closeBtnClicked += act, 
                                act => View.closeBtnClicked -= act, 
                                CloseClicked );

            SetupEventHandler( 
                                act => View.buyBtnClicked += act, 
                                act => View.buyBtnClicked -= act,
                                BuyBtnClicked );

            SetupActionEventHandler( 
                                act => _featureManager.EndFeature += act, 
                                act => _featureManager.EndFeature -= act,
                                EndFeature );
        }

        protected override async Task OnInitializeAsync()
        {
            // With no state or wrapper, the price, loyalty and drops texts are left unset.
            var paymentOptionWrapper = _featureManager.State?.PaymentOptionWrapper;
            if (paymentOptionWrapper == null)
            {
                return;
            }

            await SetupPaymentOption(paymentOptionWrapper.PaymentOption);
        }

         private async Task SetupPaymentOption(Network.Api.Common.Dto.PaymentOptionDTO option)
        {
            // The product is cached before the price text is filled, because SetupLocalPriceSafe
            // formats the price through the same formatter.
            await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId).ConfigureAwait(false);
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints);
            View.DropsTxt.Text = NumberFormatter.Format(option.EndValue);
        }

        private void EndFeature()
        {
            // The feature ending while the popup is open closes it with a false result, the same
            // as the close button.
            Operation.Complete(false);
        }

#region Handlers
        private async Task CloseClicked()
        {
            Operation.Complete(false);
        }

        private async Task BuyBtnClicked()
        {
            // The Buy event is sent before the payment option is checked, so it is reported even
            // when no purchase starts.
            _featureClientEvents.Popup(PlinkoPopup.NoDrops, PlinkoPopupValue.Buy);
            try
            {
                // Blocks view input for the whole purchase. The finally block clears the flag even
                // if Purchase throws, and the back-key handling reads this flag.
                View.BlockEvents = true;
                var paymentOption = _featureManager.State?.PaymentOptionWrapper?.PaymentOption;
                var source = _featureManager.State?.PaymentOptionWrapper?.Source;

                // Without a payment option, the click does nothing beyond sending the event and
                // briefly blocking input.
                if (paymentOption != null)
                {
                    // The price is logged with a fixed USD currency code and the option id as
                    // text.
                    _fbLogger.LogPurchaseInitiated(paymentOption.Price, "USD", source, paymentOption.Id.ToString());

                    using (Operation.Context.ViewContext.SpinningSection())
                    {
                        // While the purchase runs, a server transaction finish error is sent to
                        // DisplayPurchaseFailed. The override and the analytics object are both
                        // disposed when the purchase returns or throws.
                        using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
                        using (new PlinkoPaymentAnalytics(paymentOption, _paymentService, _analyticsService, _fbLogger))
                        {
                            var status = await _paymentService.Purchase(paymentOption, source, paymentOption.Id) 
                                                                                    .ConfigureAwait(false);
                            // Any other status leaves the popup open, so the player can try again
                            // or close it.
                            if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
                            {
                                Operation.Complete(true);
                            }
                        }
                    }
                }
            }
            finally
            {
                View.BlockEvents = false;
            }
        }
        
        private async Task DisplayPurchaseFailed()
        {
            // Opens ContestBoosterPurchaseFailedOperation as a child operation of this popup's
            // context.
            await Operation.Context.StartChildOperation<ContestBoosterPurchaseFailedOperation>() 
                                            .ConfigureAwait(false);
        }
#endregion

        protected override void OnStop()
        {
            // Sent before base.OnStop, so every stop reports Closed, whether it came from the
            // close button, the feature ending or a purchase.
            _featureClientEvents.Popup(PlinkoPopup.NoDrops, PlinkoPopupValue.Closed);
            base.OnStop();
        }
    }
}
