/*
 * Drives the popup that offers to buy more free spins after a round. Setup must supply the service
 * container and spin response before initialization, because OnInitializeAsync reads both to fill
 * the counts, prize, points and price. A buy click converts the state machine's current payment
 * option into a DTO and runs the purchase with scoped payment handlers. On success the handler
 * rewrites the current response so free spins restart. A cancel or failure keeps the popup open
 * for another try.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.MegaBonus.Services;
using Solrivex.Lobby.Lobby.ReBuyFreeSpin;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Features.Vip.UI;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class ReBuyFreeSpinsController : OperationControllerBase<ReBuyFreeSpinsPopupOperation, FreeSpinsBuyPopupView>
    {
        private IPaymentSituationsFacade _paymentSituationsFacade;
        private IPaymentService _paymentService;
        /// <summary>
        /// Null until Setup runs. Both click handlers and the success handler read services from
        /// it.
        /// </summary>
        private Pulse.ServiceContainer _container;
        private IAnalyticsService _analyticsService;
        private readonly Solrivex.Common.Payments.PriceFormatting.IPriceFormatter _priceFormatter;
        private IFbLogger _fbLogger;
        /// <summary>
        /// Spin response from Setup, used only to fill the popup texts. Purchases read the state
        /// machine's current response instead.
        /// </summary>
        private ISpinResponse _response;

        public ReBuyFreeSpinsController(FreeSpinsBuyPopupView view, ReBuyFreeSpinsPopupOperation operation, IPaymentSituationsFacade paymentSituationsFacade, IPaymentService paymentService, IAnalyticsService analyticsService, Solrivex.Common.Payments.PriceFormatting.IPriceFormatter priceFormatter, IFbLogger fbLogger) : base(view, operation)
        {
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _analyticsService = analyticsService;
            _priceFormatter = priceFormatter;
            _fbLogger = fbLogger;
        }

        protected override async Task OnInitializeAsync()
        {
            SetupEventHandler(
                act => View.BuyBtnClicked += act,
                act => View.BuyBtnClicked -= act,
                CollectClicked);

            SetupEventHandler(
                act => View.CloseBtnClicked += act,
                act => View.CloseBtnClicked -= act,
                CloseClicked);

            var rebuyInfo = _container.GetService<RebuyInfoComponent>();

            View.FreeSpinsBuyText.Text = _response.FreeSpinReBuyInfo.SpinCount.ToString();
            // The null-forgiving operator and .Value require TotalWin, ContributionPoints and
            // Price to be present; .Value throws InvalidOperationException when any of them is
            // null.
            View.PrizePack.Text = NumberFormatter.Format(_response.FreeSpinsInfo.TotalWin!.Value, 2);
            var paymentOption = _response.FreeSpinReBuyInfo.PaymentOption;
            View.LoyaltyPointsText.Text = NumberFormatter.Format(paymentOption.ContributionPoints!.Value, 2);

            // The product is cached by its provider id before the formatter writes the price into
            // the price text node.
            await _priceFormatter.ProductCache.CacheProduct(false, paymentOption.ProviderProductId).ConfigureAwait(false);
            _priceFormatter.SetTextNodePrice(View.PriceText, paymentOption.ProviderProductId, paymentOption.Price!.Value);
        }

        public void Setup(Pulse.ServiceContainer container, ISpinResponse response)
        {
            _container = container;
            _response = response;
        }

        private async Task CloseClicked()
        {
            Operation.Complete(ReBuyFreeSpinsResult.Empty);
        }

        private async Task CollectClicked()
        {
            // Takes the payment option from the live state machine response, not from the response
            // stored by Setup.
            var response = _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
            var responseOption = response.FreeSpinReBuyInfo.PaymentOption;
            
            // Id and Price use .Value and so must be set. StartValue and EndValue fall back to 0
            // when missing, and the other fields are copied as they are.
            var option = new Solrivex.Network.Api.Common.Dto.PaymentOptionDTO
            {
                Id = responseOption.Id.Value,
                Type = responseOption.Type,
                StartValue = responseOption.StartValue.GetValueOrDefault(),
                DiscountInPercent = responseOption.DiscountInPercent,
                EndValue = responseOption.EndValue.GetValueOrDefault(),
                Price = responseOption.Price.Value,
                ProviderProductId = responseOption.ProviderProductId,
                Platform = responseOption.Platform,
                ContributionPoints = responseOption.ContributionPoints,
                Subscription = responseOption.Subscription,
                Fake = responseOption.Fake,
                Enabled = responseOption.Enabled,
                Default = responseOption.Default
            };

            PaymentStatus status = PaymentStatus.Completed;
            // The three using scopes cover only the purchase call: the success handler, the
            // failed-transaction override and the analytics helper. They are disposed in reverse
            // order once Purchase returns.
            using (_paymentSituationsFacade.WithSuccessHandler(ReBuyFreeSpinsSuccessHandler))
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed))
            using (new RebuyPaymentAnalytics(_paymentService, option, _analyticsService, _fbLogger))
            {
                Operation.Context.ViewContext.ShowSpinner();
                status = await _paymentService.Purchase(option, PaymentSource.FreeSpinReBuy, option.Id).ConfigureAwait(false);
            }

            // Only Canceled and Failed leave the popup open. Every other status completes the
            // operation with an empty result.
            if (status != PaymentStatus.Canceled && status != PaymentStatus.Failed)
            {
                Operation.Complete(ReBuyFreeSpinsResult.Empty);
                Operation.Context.ViewContext.HideSpinner();
                return;
            }

            // The buy handler is set up again so another click can start a new purchase attempt.
            SetupEventHandler(
                act => View.BuyBtnClicked += act,
                act => View.BuyBtnClicked -= act,
                CollectClicked);
            Operation.Context.ViewContext.HideSpinner();
        }

        /// <summary>
        /// Used as the finish-transaction error override, so a server error during this purchase
        /// opens the VIP purchase-failed child operation.
        /// </summary>
        private Task DisplayPurchaseFailed()
        {
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        /// <summary>
        /// Runs on a completed purchase and rewrites the state machine's current response so the
        /// game sees a restarted free-spins round. Nothing changes unless the response still
        /// carries re-buy info with a payment option. The spinner is hidden in either case.
        /// </summary>
        private async Task ReBuyFreeSpinsSuccessHandler(Network.Api.Payment.Dto.FinishedPurchaseDTO purchase, IOperationContext context)
        {
            var stateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var rebuyInfo = _container.GetService<RebuyInfoComponent>();
            if (stateMachine.CurrentResponse.FreeSpinReBuyInfo != null
                && stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption != null)
            {

                // If there is no free-spins info, a new one is made and marked as started from a
                // re-buy. Otherwise only its Event is reset to "started".
                if (stateMachine.CurrentResponse.FreeSpinsInfo == null)
                {
                    stateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
                    {
                        Event = "started",
                        InitialFrom = "RE_BUY"
                    };
                }
                else
                {
                    stateMachine.CurrentResponse.FreeSpinsInfo.Event = "started";
                }

                // A missing group is created with count 0 and named by the rebuy component, or
                // "free" without one. An existing group is renamed only when the component exists.
                if (stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup == null)
                {
                    stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new FreeSpinsGroup
                    {
                        Name = rebuyInfo == null ? "free" : rebuyInfo.GetFreeSpinsName(),
                        Marker = "FSP",
                        Count = 0
                    };
                }
                else if (rebuyInfo != null)
                {
                    stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = rebuyInfo.GetFreeSpinsName();
                    stateMachine.CurrentResponse.FreeSpinsInfo.Name = rebuyInfo.GetFreeSpinsName();
                }

                // This overwrites any name set above, so the info's Name always ends up as the
                // payment option's name.
                stateMachine.CurrentResponse.FreeSpinsInfo.Name = stateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Name;
                stateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount;
                // The bought spins are added to the group count and the used count is reset. For
                // example, count 3 plus SpinCount 10 gives 13 with UsedCount 0, FreeSpinsAdded 10
                // and TotalFreeSpins 0.
                stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count +=
                    stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount;
                stateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = 0;
                stateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = 0;

                // Special symbol groups from the re-buy info replace the response's groups only
                // when present; otherwise the existing ones stay.
                if (stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpecialSymbolGroups != null)
                    stateMachine.CurrentResponse.SpecialSymbolGroups = stateMachine.CurrentResponse.FreeSpinReBuyInfo.SpecialSymbolGroups;
            }

            Operation.Context.ViewContext.HideSpinner();
        }
    }
}
