/*
 * Runs one personal-offer entry inside an inbox popup. The constructor resolves a
 * PersonalOfferHelper bound to the parent popup's operation, this view and its offer, tags every
 * extra purchase item, and prepares the helper. OnStart wires the buy, close and helper-completion
 * events. A buy click tracks a purchase-started event and hands the purchase to the helper. A
 * completion with a still-pending success task hides the parent popup, waits for that task, and
 * then routes the result to a follow-up action; any other completion removes the entry. Subclasses
 * supply SetupPaymentOptionExtraParameters, which runs before the base initialisation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.Features.PersonalOffers
{
    public abstract class InboxPersonalOfferControllerBase : BaseInBoxItemViewController<IInboxPersonalOfferView>
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly InboxPopupController _parentController;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IAnalyticsService _analyticsService;

        protected PersonalOfferHelper Helper { get; }

        public InboxPersonalOfferControllerBase(InboxPopupController parentController,
            IInboxPersonalOfferView inboxPersonalOfferView, ILifetimeScope lifetimeScope, 
            IFlowCoordinator flowCoordinator, IAnalyticsService analyticsService) 
            : base(inboxPersonalOfferView)
        {
            _parentController = parentController;
            _lifetimeScope = lifetimeScope;
            _flowCoordinator = flowCoordinator;
            _analyticsService = analyticsService;

            // The positional indexes must match the helper constructor's parameter order:
            // operation at 0, view at 1, offer at 2. Resolving the helper here means it already
            // exists when OnInitialize and OnStart run.
            Helper = _lifetimeScope.Resolve<PersonalOfferHelper>(new PositionalParameter(0, parentController.Operation),
                new PositionalParameter(1, View), new PositionalParameter(2, View.Offer));
            // This runs before Helper.Initialize, so the extra parameter is already on every extra
            // purchase item when the helper prepares the offer.
            AddPaymentOptionParams(View.Offer);
            Helper.Initialize();
            Helper.SetupUserName(View);
            Helper.SetupHost(View);
            Helper.InitializeExtraPurchaseItems(View);
        }

        protected override void OnStop()
        {
            base.OnStop();
            // The base stops first, and then the helper is stopped.
            Helper.Stop();
        }

        protected override void OnStart()
        {
            this.SetupActionEventHandler<PaymentOptionDTO>(
                act => View.BuyClicked += act,
                act => View.BuyClicked -= act,
                async option => await OnButtonClicked(option));

            SetupEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                OnCloseButtonClicked);

            // Completion results come from the helper, not the view, so a purchase finishing is
            // handled by OnCompleteResult below.
            this.SetupActionEventHandler<PoDisplayResult>(
                act => Helper.OnCompleteResult += act,
                act => Helper.OnCompleteResult -= act,
                async result => await OnCompleteResult(result));
        }

        protected override void OnInitialize()
        {
            // The subclass hook runs before base.OnInitialize, so any parameters it sets are in
            // place for the base initialisation.
            SetupPaymentOptionExtraParameters();
            
            base.OnInitialize();
        }

        protected abstract void SetupPaymentOptionExtraParameters();

        /// <summary>
        /// Appends a textItemStates = text_off entry to each extra purchase item of each payment
        /// option. A null option list or a null item list is skipped. Entries are appended, not
        /// replaced: the constructor makes the only call, and each further call would add another
        /// entry.
        /// </summary>
        private void AddPaymentOptionParams(Offer personalOffer)
        {
            if (personalOffer.PersonalOffer.PaymentOptions != null)
            {
                foreach (var paymentOption in personalOffer.PersonalOffer.PaymentOptions)
                {
                    if (paymentOption.ExtraPurchaseItems != null)
                    {
                        foreach (var extraPurchaseItem in paymentOption.ExtraPurchaseItems)
                        {
                            extraPurchaseItem.Parameters.Add(new MapEntryStringValueDTO
                            {
                                Key = "textItemStates",
                                Value = "text_off"
                            });
                        }
                    }
                }
            }
        }

        private Task OnCloseButtonClicked()
        {
            return _parentController.RemoveItem(View, this);
        }

        /// <summary>
        /// OnShown is called before the event is tracked. If the helper reports that payment
        /// failed, OnClosed is called. On success nothing more happens here.
        /// </summary>
        private async Task OnButtonClicked(PaymentOptionDTO paymentOption)
        {
            OnShown();
            var poEvent = new POPurchaseEvent(Solrivex.Common.PurchaseValue.Started, POInitiator.Inbox, Helper.Offer.ServerTrigger,
                Helper.Offer?.PersonalOffer, paymentOption);
            _analyticsService.TrackEvent(poEvent);
            var paymentSuccessful = await Helper.PurchaseOption(paymentOption, Solrivex.Common.PaymentSource.InboxPersonalOffer);

            if (!paymentSuccessful)
            {
                OnClosed();
            }
        }

        /// <summary>
        /// Only a result whose SuccessTask is still pending takes the first branch. A null result,
        /// a null task, or a task that has already completed, been cancelled or faulted removes the
        /// entry instead. For example, a result whose task has already finished removes the entry
        /// and ProcessResult never runs.
        /// </summary>
        private async Task OnCompleteResult(PoDisplayResult result)
        {
            if (result != null && result.SuccessTask != null && !result.SuccessTask.IsCompleted &&
                !result.SuccessTask.IsCanceled && !result.SuccessTask.IsFaulted)
            {
                // The parent popup is hidden before waiting on the success task. After the task
                // finishes, lazy hiding is reset and the result is processed.
                // ConfigureAwait(false) lets those later steps run off the original context.
                await _parentController.Operation.Context.ViewContext.Hide(_parentController.View);
                await result.SuccessTask.ConfigureAwait(false);
                _parentController.Operation.Context.ViewContext.ResetLazyHidden();
                
                ProcessResult(result);
            }
            else
            {
               await _parentController.RemoveItem(View, this);
            }
        }

        /// <summary>
        /// Routes a finished purchase, checking in a fixed order. A redirect machine id comes first
        /// and completes the operation with a ForceStartMachine action that has NeedRestart set to
        /// true. Next, an extra item of type choose_free_spin completes the operation with
        /// updateAndShowCompensation. Otherwise the purchase-finish flow starts and the operation
        /// completes with null. A null PaymentOption does nothing, and the parent operation is left
        /// running.
        /// </summary>
        private void ProcessResult(PoDisplayResult res)
        {
            if (res.PaymentOption != null)
            {
                var machineId = res.PaymentOption.TryGetRedirectMachineId();
                if (machineId != null)
                {
                    _parentController.Operation.Complete(new FlowActionDescription("ForceStartMachine", null, machineId,
                        new Dictionary<string, object> {{"NeedRestart", true}}));
                    return;
                }

                var extraSpinItem = res.PaymentOption.ExtraPurchaseItems?.FirstOrDefault(ex =>
                    ex.Type == "choose_free_spin");
                if (extraSpinItem != null)
                {
                    _parentController.Operation.Complete(new FlowActionDescription("updateAndShowCompensation"));
                    return;
                }

                // "FP" carries the finished purchase. The po_display_result key carries the
                // offer's PersonalOffer, not the display result itself.
                var @params = new Dictionary<string, object>
                {
                    {"FP", res.FinishedPurchase},
                    {PoConstants.Params.PoDisplayResult, res.PersonalOffer}
                };

                // The finish flow is started before the parent operation completes.
                _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow", new[] { new FlowActionDescription("handle_finish_purchase_flow", "", "", @params) }));
                _parentController.Operation.Complete(null);
            }
        }
    }
}
