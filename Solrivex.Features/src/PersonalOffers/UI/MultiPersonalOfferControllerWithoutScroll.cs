/*
 * Shows a personal offer with several payment options in a popup and turns the popup's outcome
 * into a flow or a trigger. OnInitializeAsync wires the helper's completion event and the view's
 * buy clicks, then prepares prices, adjusts each option's data, fills the view and loads
 * resources, in that order. A buy click goes to Helper.PurchaseOption, and the helper reports back
 * through OnCompleteResult. That handler decides between the finish-purchase flow and the close
 * trigger, then completes the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Popups;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class MultiPersonalOfferControllerWithoutScroll :
        PersonalOfferPopupControllerBase<ShowMultiPersonalOfferWithoutScrollOperation, MultiPersonalOfferWithoutScrollView>
    {
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Used only when the popup completes with a null result, to raise the close trigger.
        /// </summary>
        private readonly IPredictableTriggerHandler _triggerHandler;

        public MultiPersonalOfferControllerWithoutScroll(MultiPersonalOfferWithoutScrollView view,
            ShowMultiPersonalOfferWithoutScrollOperation operation,
            ILifetimeScope lifetimeScope,
            IPersonalOfferResourceLoader resourceLoader,
            IFlowCoordinator flowCoordinator,
            IPriceFormatter priceFormatter,
            IPredictableTriggerHandler triggerHandler)
            : base(view, operation, lifetimeScope, resourceLoader)
        {
            _flowCoordinator = flowCoordinator;
            _priceFormatter = priceFormatter;
            _triggerHandler = triggerHandler;
        }

        protected override async Task OnInitializeAsync()
        {
            OnInitialize();
            SetupActionEventHandler<PoDisplayResult>(act => Helper.OnCompleteResult += act,
                act => Helper.OnCompleteResult -= act,
                OnCompleteResult);
            // Each click carries the option the user chose, and the purchase is tagged with
            // PaymentSource.PersonalOffer.
            SetupEventHandler<PaymentOptionDTO>(act => View.BuyClicked += act,
                act => View.BuyClicked -= act,
                p => Helper.PurchaseOption(p, PaymentSource.PersonalOffer));

            // Both handlers are attached before the helper is initialized.
            Helper.Initialize();
            // prepare price formatter
            await _priceFormatter.Prepare(PersonalOffer.PersonalOffer.PaymentOptions).ConfigureAwait(false);
            // Runs before View.SetupOffer and InitializeExtraPurchaseItems, so the added parameter
            // is already on the items when those calls read the offer.
            AddPaymentOptionParams(PersonalOffer);
            SetupPaymentOptionExtraParameters(PersonalOffer);
            View.SetupOffer(PersonalOffer);
            Helper.SetupUserName(View);
            Helper.SetupHost(View);
            await Helper.DownloadRequiredResources().ConfigureAwait(false);
            Helper.InitializeExtraPurchaseItems(View);
        }

        /// <summary>
        /// The index passed to the helper is the option's zero-based position in the full list, so
        /// options without ExtraParams are skipped but do not shift the others. A null offer, inner
        /// offer or option list does nothing.
        /// </summary>
        private void SetupPaymentOptionExtraParameters(Offer personalOffer)
        {
            if (personalOffer?.PersonalOffer?.PaymentOptions != null)
            {
                for (int i = 0; i < personalOffer.PersonalOffer.PaymentOptions.Count; i++)
                {
                    var option = personalOffer.PersonalOffer.PaymentOptions[i];
                    if (option.ExtraParams != null)
                    {
                        Helper.SetupPaymentOptionExtraParameters(View, option, i);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a "textItemStates" = "text_off" entry to every extra purchase item of every
        /// payment option. Options with no extra items are skipped.
        /// </summary>
        private void AddPaymentOptionParams(Offer personalOffer)
        {
            if (personalOffer.PersonalOffer.PaymentOptions != null)
            {
                foreach (var paymentOption in personalOffer.PersonalOffer.PaymentOptions)
                {
                    if (paymentOption.ExtraPurchaseItems != null)
                    {
                        foreach (var item in paymentOption.ExtraPurchaseItems)
                        {
                            item.Parameters.Add(new MapEntryStringValueDTO() { Key = "textItemStates", Value = "text_off" });
                        }
                    }
                }
            }
        }

        private void OnCompleteResult(PoDisplayResult result)
        {
            if (result != null && result.PaymentOption != null)
            {
                var redirectMachineId = result.PaymentOption.TryGetRedirectMachineId();
                // Holds the first extra item of type "choose_free_spin", or null when there is
                // none.
                var hasSpinWheelReward = result.PaymentOption.ExtraPurchaseItems?.FirstOrDefault(ex => ex.Type == "choose_free_spin");
                // The finish-purchase flow starts only when the bought option has neither a
                // redirect machine id nor a free-spin item. For example, an option carrying a
                // "choose_free_spin" item never starts it here.
                if (redirectMachineId == null && hasSpinWheelReward == null)
                {
                    var arguments = new Dictionary<string, object> { { "FP", result.FinishedPurchase }, { "po_display_result", result.PersonalOffer } };
                    _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow", new FlowActionDescription("handle_finish_purchase_flow", "", "", arguments)));
                }
            }
            
            // A null result means the popup closed without a purchase. The trigger task is not
            // awaited, so the operation completes without waiting for it.
            if (result == null)
            {
                // Closed without purchase: fire OnClosePO trigger
                _triggerHandler.HandleTrigger(Trigger.OnClosePO, new Dictionary<string, object>
                {
                    { "CompensationTriggerListParam", PersonalOffer.PersonalOffer.Id }
                }, null).ConfigureAwait(false);
            }

            // Reached for every result, null included.
            Operation.Complete(result);
        }

        protected override void OnStop()
        {
            Helper.Stop();
        }
    }
}
