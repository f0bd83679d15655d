/*
 * Refreshes subscription info and payment options during startup, but only when the subscriptions
 * feature is enabled. When it is disabled nothing is loaded, so the manager stays uninitialized.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Shop.Services;

namespace Solrivex.Features.Shop.Initialziation
{
    public class InitSubscriptionsOperation : AsyncOperationBase
    {
        private readonly ISubscriptionManager _subscriptionManager;

        public InitSubscriptionsOperation(IOperationContext context, ISubscriptionManager subscriptionManager)
            : base(context)
        {
            _subscriptionManager = subscriptionManager;
        }

        protected override async Task InternalExecute()
        {
            if (_subscriptionManager.Enabled)
            {
                // Passing true makes Refresh fetch the payment page as well.
                await _subscriptionManager.Refresh(refreshPaymentOptions: true).ConfigureAwait(false);
            }
        }
    }
}
