/*
 * Flow action "open_pp_subscriptions" opens the Subscriptions shop page. It runs only once the
 * subscription manager reports Initialized, which needs both the subscription info and the
 * subscriptions payment page.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Shop.Services;

namespace Solrivex.Features.Shop.Actions
{
    [FlowAction("open_pp_subscriptions")]
    public class OpenShopPageSubscriptionsAction : OpenShopPageActionBase
    {
        private readonly ISubscriptionManager _subscriptionManager;

        public OpenShopPageSubscriptionsAction(ISubscriptionManager subscriptionManager)
        {
            _subscriptionManager = subscriptionManager;
        }

        public override ShopPage GetPage()
        {
            return ShopPage.Subscriptions;
        }

        public override bool ShouldExecute => _subscriptionManager.Initialized;
    }
}
