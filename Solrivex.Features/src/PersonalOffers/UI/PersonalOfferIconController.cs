/*
 * Controls a personal offer banner icon. The constructor resolves a PersonalOfferHelper for the
 * view and its offer and prepares the view through it. Initialize wires the buy button and the
 * helper's completion event, and Stop removes both. A click starts a purchase through the helper.
 * When the helper reports a result whose success task is still pending, the controller waits for
 * it and then starts exactly one follow-up flow, chosen from the purchased payment option.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.Services;

namespace Solrivex.Features.PersonalOffers.UI
{
    public class PersonalOfferIconController
    {
        private readonly PersonalOfferHelper _helper;
        private readonly IFlowCoordinator _flowCoordinator;

        public PersonalOfferIcon View { get; }

        public PersonalOfferIconController(PersonalOfferIcon view, ILifetimeScope lifetimeScope, IFlowCoordinator flowCoordinator)
        {
            View = view;
            _flowCoordinator = flowCoordinator;
            // No operation exists for a banner, so position 0 is null; View.Offer must already be
            // set by PersonalOfferIcon.Setup.
            _helper = lifetimeScope.Resolve<PersonalOfferHelper>(new PositionalParameter(0, null), new PositionalParameter(1, View), new PositionalParameter(2, View.Offer));

            _helper.Initialize();
            SetupPaymentOptionExtraParameters(View.Offer);
            _helper.SetupUserName(View);
            _helper.SetupHost(View);
            _helper.InitializeExtraPurchaseItems(View);
        }

        private void SetupPaymentOptionExtraParameters(Services.Offer personalOffer)
        {
            // If the offer, its inner offer, the payment option or ExtraParams is null, this step
            // is skipped and the other setup calls still run.
            if (personalOffer?.PersonalOffer?.PaymentOption?.ExtraParams != null)
            {
                // -1 marks the banner's single payment option, as opposed to an index into a list
                // of options.
                _helper.SetupPaymentOptionExtraParameters(View, personalOffer.PersonalOffer.PaymentOption, -1);
            }
        }

        public void Stop()
        {
            // Handlers are detached before the helper is stopped, so no click or completion event
            // reaches this controller during or after the helper's shutdown.
            View.BuyCoinsBtnClicked -= OnButtonClicked;
            _helper.OnCompleteResult -= OnCompleteResult;
            _helper.Stop();
        }

        public void Initialize()
        {
            // Each call adds another subscription, so calling Initialize twice without Stop would
            // start two purchases per click.
            View.BuyCoinsBtnClicked += OnButtonClicked;
            _helper.OnCompleteResult += OnCompleteResult;
            View.SetPersonalOffer(View.Offer);
            
        }

        private void OnButtonClicked()
        {
            // Not awaited; the outcome comes back through OnCompleteResult.
            _helper.PurchaseOption(View.Offer.PersonalOffer.PaymentOption, PaymentSource.PersonalOffer).ConfigureAwait(false);
        }

        private async void OnCompleteResult(PoDisplayResult result)
        {
            // Only a purchase still pending is awaited; a task that has already finished, faulted
            // or been cancelled never starts a follow-up flow.
            if (result != null && result.SuccessTask != null &&
                !result.SuccessTask.IsCompleted && !result.SuccessTask.IsCanceled && !result.SuccessTask.IsFaulted)
            {
                await result.SuccessTask.ConfigureAwait(false);
                // Because of ConfigureAwait(false), ProcessResult may run on a thread other than
                // the one that raised the event.
                ProcessResult(result);
            }
        }

        private void ProcessResult(PoDisplayResult res)
        {
            // A result without a payment option starts no follow-up flow at all.
            if (res.PaymentOption != null)
            {
                // Follow-up order: a redirect machine wins, then a free spin choice, otherwise the
                // generic finish-purchase flow.
                var machineId = res.PaymentOption.TryGetRedirectMachineId();
                if (machineId != null)
                {
                    _flowCoordinator.StartFlow(new FlowDescription("personal_offer_banner",
                        new FlowActionDescription("ForceStartMachine", null, machineId)));
                }
                else
                {
                    // A null ExtraPurchaseItems list yields null here, which leads to the
                    // finish-purchase flow.
                    var chooseSpinsItem = res.PaymentOption.ExtraPurchaseItems
                        ?.FirstOrDefault(ex => ex.Type == "choose_free_spin");
                    if (chooseSpinsItem != null)
                    {
                        _flowCoordinator.StartFlow(new FlowDescription("personal_offer_banner",
                            new FlowActionDescription("updateAndShowCompensation")));
                    }
                    else
                    {
                        // The finish-purchase flow receives the finished purchase under "FP" and
                        // the offer under "po_display_result".
                        var parameters = new System.Collections.Generic.Dictionary<string, object>()
                        {
                            {"FP", res.FinishedPurchase},
                            {"po_display_result", res.PersonalOffer}
                        };
                        _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow",
                            new FlowActionDescription("handle_finish_purchase_flow", "", "", parameters)));
                    }
                }
            }
        }
    }
}
