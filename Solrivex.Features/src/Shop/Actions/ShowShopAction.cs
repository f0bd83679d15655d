/*
 * Opens the shop on the page named by the action's Id, or on Coins when no page matches, and waits
 * for the shop operation. A purchase stores its result in the flow context. If the inherited
 * _lastAction is null, the purchase also starts the finish-purchase flow with a Shop initiator.
 * Any other outcome checks personal offers for activation and processes the result. While the
 * Coins page is open, a spins-purchase listener stays registered with the request watcher, and the
 * finally block unregisters it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Actions;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop.Actions
{
    [FlowAction("shop")]
    public class ShowShopAction : PersonalOfferActionBase, IFlowAction
    {
        private readonly FlowActionDescription _description;
        private readonly IPersonalOffersManager _personalOfferManager;
        private readonly IRequestWatcher _requestWatcher;
        private readonly IFlowCoordinator _flowCoordinator;

        public ShowShopAction(FlowContext flowContext, FlowActionDescription description, IPersonalOffersManager personalOfferManager,
            ILobbyArenaHolder lobbyArenaHolder, IUserInfoHolder userInfoHolder, IToastShower toastShower,
            IPersonalOffersClientEvents personalOfferClientEvents, IRequestWatcher requestWatcher, IFlowCoordinator flowCoordinator) :
            base(
                flowContext, lobbyArenaHolder, userInfoHolder, toastShower, personalOfferClientEvents)
        {
            _description = description;
            _personalOfferManager = personalOfferManager;
            _requestWatcher = requestWatcher;
            _flowCoordinator = flowCoordinator;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            OnStartExecution(environment);

            // The subtype is stored as the payment-page initiator for tracking; PPInitiatorId is
            // cleared once the shop operation returns.
            TrackEventUtil.PPInitiator = _description.SubType;

            var goToPage = ShopPage.Coins;
            // Each ShopPage's description is compared to Id and the first match wins; a null or
            // unmatched Id keeps Coins.
            if (_description.Id != null)
            {
                foreach (ShopPage page in Enum.GetValues(typeof(ShopPage)))
                {
                    if (page.GetDescription() == _description.Id)
                    {
                        goToPage = page;
                        break;
                    }
                }
            }

            // The listener's callbacks are the inherited schedulers that open a machine or the
            // free-spins chooser.
            var listener = new MachineSpinsPurchaseListener(ScheduleOpenMachineAction, ScheduleOpenChooseFreeSpinsAction);

            if (goToPage == ShopPage.Coins)
            {
                // The same page check in the finally block keeps registration and unregistration
                // paired.
                _requestWatcher.RegisterListener(listener);
            }

            try
            {
                var shopOperation = await environment.Context.StartOperation<TryShowShopOperation>(new object[]{goToPage}).ConfigureAwait(false);
                TrackEventUtil.PPInitiatorId = null;
                if (shopOperation.IsCompleted 
                    && shopOperation.ResultTask.Result.Res == PurchaseResult.Purchased)
                {
                    SaveResultToFlowContext(true);
                    // The page id and the finished purchase are stored for later actions in the
                    // flow.
                    FlowContext.Data["paymentPageId"] = shopOperation.ResultTask.Result.PaymentPage.PaymentPage.Id.ToString();
                    FlowContext.Data["FP"] = shopOperation.FinishedPurchase;

                    // The finish-purchase flow receives the purchase as "FP" and the Shop
                    // initiator, which lets HandleFinishPurchaseAction consider its coins-only
                    // trigger.
                    if (_lastAction == null)
                    {
                        var param = new Dictionary<string, object> { { "FP", shopOperation.FinishedPurchase }, {"FinishPurchaseInitiator", HandleFinishPurchaseInitiator.Shop} };
                        _flowCoordinator.StartFlow(new FlowDescription("handle_finish_purchase_flow",
                            new[] { new FlowActionDescription("handle_finish_purchase_flow", "", "", param) }));
                    }
                }
                else
                {
                    // A cancelled or failed purchase falls back to checking personal offers for
                    // activation.
                    var poTriggerResult = await _personalOfferManager.CheckOffersForActivation(environment.Context).ConfigureAwait(false);
                    await ProcessResult(poTriggerResult).ConfigureAwait(false);
                }
            }
            finally
            {
                if (goToPage == ShopPage.Coins)
                {
                    _requestWatcher.UnregisterListener(listener);
                }
            }
        }

        /// <summary>
        /// Only the purchase path calls this, always with true.
        /// </summary>
        private void SaveResultToFlowContext(bool buttonPressed)
        {
            FlowContext.Data["buttonPressed"] = buttonPressed;
        }
    }
}
