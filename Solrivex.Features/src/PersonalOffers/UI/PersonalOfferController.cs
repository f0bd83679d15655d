/*
 * Runs one personal offer popup. Initialization subscribes to the helper's completion result and
 * the view's buy button, caches the store product for the payment option and tags the extra
 * purchase items. It then fills the view with offer data, user name and host, and awaits resource
 * downloads before building the extra purchase items. Buy taps go to the helper's purchase call
 * with the personal-offer payment source. A completion result either starts the finish-purchase
 * flow or, when null, fires the close trigger, and in every case it completes the owning
 * ShowPersonalOfferOperation.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Compensations.Services;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class PersonalOfferController : PersonalOfferPopupControllerBase<ShowPersonalOfferOperation, PersonalOfferView>
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IPersonalOfferResourceLoader _resourceLoader;
        private readonly IPredictableTriggerHandler _triggerHandler;
        
        public PersonalOfferController(PersonalOfferView view, ShowPersonalOfferOperation operation, IPersonalOfferResourceLoader resourceLoader, ILifetimeScope lifetimeScope, IFlowCoordinator flowCoordinator, IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler) : base(view, operation, lifetimeScope, resourceLoader)
        {
            _resourceLoader = resourceLoader;
            _lifetimeScope = lifetimeScope;
            _flowCoordinator = flowCoordinator;
            _priceFormatter = priceFormatter;
            _triggerHandler = triggerHandler;
        }

        protected override async Task OnInitializeAsync()
        {
            base.OnInitialize();

            // Only the first completion result is handled (once: true).
            SetupActionEventHandler<PoDisplayResult>(act => Helper.OnCompleteResult += act,
                act => Helper.OnCompleteResult -= act , OnCompleteResult, once: true, minSpan: 0);
            
            // The 1500 passed as minSpan to the buy handler is assumed to damp repeated taps.
            SetupEventHandler((act => View.BuyCoinsBtnClicked += act), (act => View.BuyCoinsBtnClicked -= act), Buy_Clicked, minSpan: 1500);

            Helper.Initialize();
            // Awaited before SetPersonalOffer, which formats the local price from this same
            // payment option.
            await _priceFormatter.ProductCache.CacheProduct(false, PersonalOffer.PersonalOffer.PaymentOption.ProviderProductId).ConfigureAwait(false);
            // Runs before InitializeExtraPurchaseItems at the end, so every extra item already
            // carries the added parameter when the helper's last step runs.
            AddPaymentOptionParams(PersonalOffer);
            View.SetPersonalOffer(PersonalOffer);
            SetupPaymentOptionExtraParameters(PersonalOffer);
            Helper.SetupUserName(View);
            Helper.SetupHost(View);
            // InitializeExtraPurchaseItems runs only after this download has finished.
            await Helper.DownloadRequiredResources().ConfigureAwait(false);
            Helper.InitializeExtraPurchaseItems(View);
        }

        private void SetupPaymentOptionExtraParameters(Offer personalOffer)
        {
            // The null-conditional chain skips options without extra parameters; the call itself
            // reads the PersonalOffer property rather than the argument.
            if (personalOffer?.PersonalOffer?.PaymentOption?.ExtraParams != null)
            {
                Helper.SetupPaymentOptionExtraParameters(View, PersonalOffer.PersonalOffer.PaymentOption);
            }
        }

        /// <summary>
        /// Appends a textItemStates entry with value main_text_on to each extra purchase item's
        /// parameters; a null item list is skipped, but the offer, its payment option and each
        /// item's Parameters must be non-null.
        /// </summary>
        private void AddPaymentOptionParams(Offer personalOffer)
        {      
            if (personalOffer.PersonalOffer.PaymentOption.ExtraPurchaseItems != null)
            {
                foreach (var item in personalOffer.PersonalOffer.PaymentOption.ExtraPurchaseItems)
                {
                    item.Parameters.Add(new MapEntryStringValueDTO() {Key = "textItemStates", Value = "main_text_on"});
                }
            }
        }

        /// <summary>
        /// Three cases. A result whose payment option has neither a redirect machine id nor a
        /// choose_free_spin extra item starts handle_finish_purchase_flow with the FP and
        /// po_display_result params. A null result fires OnClosePO with the offer id under the
        /// compensation trigger list key. A result with a redirect or free-spin gift, or with no
        /// payment option, starts nothing. Operation.Complete runs afterwards in all three cases.
        /// </summary>
        public void OnCompleteResult(PoDisplayResult result)
        {
            if (result != null && result.PaymentOption != null)
            {
                var redirectMachineId = Services.PersonalOfferExtenstions.TryGetRedirectMachineId(result.PaymentOption);
                var freeSpinGift = result.PaymentOption.ExtraPurchaseItems?.FirstOrDefault(ex => ex.Type == "choose_free_spin");
                if (redirectMachineId == null && freeSpinGift == null)
                {
                    var param = new System.Collections.Generic.Dictionary<string, object>
                        {
                            { "FP", result.FinishedPurchase },
                            { "po_display_result", result.PersonalOffer }
                        };
                    _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow",
                        new FlowActionDescription("handle_finish_purchase_flow").WithParams(param)));
                }
            }

            if (result == null)
            {
                // The trigger task is not awaited, so Operation.Complete below runs without
                // waiting for it.
                _triggerHandler.HandleTrigger(Trigger.OnClosePO, new System.Collections.Generic.Dictionary<string, object>()
                {
                    { CompensationsTriggerHandler.CompensationTriggerListParam, PersonalOffer.PersonalOffer.Id }
                }).ConfigureAwait(false);
            }
            Operation.Complete(result);
        }
        
        private Task Buy_Clicked()
        {
            // Always buys the offer's own payment option, tagged with PaymentSource.PersonalOffer.
            return Helper.PurchaseOption(PersonalOffer.PersonalOffer.PaymentOption, PaymentSource.PersonalOffer);
        }

        protected override void OnStop()
        {
            Helper.Stop();
        }
    }
}
