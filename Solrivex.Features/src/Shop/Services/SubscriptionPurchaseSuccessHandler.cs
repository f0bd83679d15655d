/*
 * Handles finished purchases whose item type is "subscription_type". Purchases not completed just
 * now, including a null CompletedNow, are ignored. Otherwise it refreshes the subscription manager
 * with payment options, then reruns lobby arena and hourly bonus initialization in the root
 * context, in that order. Because these run after the refresh, they start once the manager holds
 * the updated subscription info. Last, it tries to show the success popup using the root context
 * and the caller's context.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Features.Common;
using Solrivex.Features.HourlyBonus.Initialization;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.Shop.Services
{
    public class SubscriptionPurchaseSuccessHandler : IPaymentSuccessHandler
    {
        private readonly IContextHolder _contextHolder;
        private readonly ISubscriptionManager _subscriptionManager;

        public SubscriptionPurchaseSuccessHandler(IContextHolder contextHolder,
                                                  ISubscriptionManager subscriptionManager)
        {
            _contextHolder = contextHolder;
            _subscriptionManager = subscriptionManager;
        }

        public bool ShouldHandleTransaction(FinishedPurchaseDTO finishedPurchase)
        {
            return finishedPurchase.PurchaseTransaction.PurchaseItemType == "subscription_type";
        }

        public async Task HandleTransaction(FinishedPurchaseDTO finishedPurchase, IOperationContext context)
        {
            // GetValueOrDefault turns a null CompletedNow into false, so those purchases skip all
            // follow-up.
            if (!finishedPurchase.CompletedNow.GetValueOrDefault())
            {
                return;
            }

            await _subscriptionManager.Refresh(refreshPaymentOptions: true).ConfigureAwait(false);

            await _contextHolder.RootContext
                                .StartOperation<InitLobbyArenaOperation>().ConfigureAwait(false);
            await _contextHolder.RootContext
                                .StartOperation<InitHourlyBonusOperation>().ConfigureAwait(false);

            // Runs last, after the refresh and both initialization operations have finished.
            await ExecutionHelpers.TryStartInContext<SubscriptionPurchaseSuccessfullPopupOperation>(
                                                          _contextHolder.RootContext, context)
                                                      .ConfigureAwait(false);
        }
    }
}
