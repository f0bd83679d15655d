/*
 * Maps an in-app's action string to a shop page and prepares a "shop" flow action, with the in-app
 * as the payment page initiator. InnerExecute also records the in-app's Id as the initiator id
 * used for event tracking. GetNextActionDescription returns the description built in InnerExecute,
 * so it returns null if InnerExecute has not run.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Shop;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;
using static Solrivex.Features.Inapps.UI.InAppMessageExtension;

namespace Solrivex.Features.Inapps.Actions
{
    public class OpenPaymentsAction : InAppHandlerAction,
        INextActionDescriptionProvider
    {
        private readonly IPersonalOffersManager _personalOffersManager;

        private FlowActionDescription _nextActionDescription;

        public OpenPaymentsAction(
            InAppMessageDTO inapp,
            FlowActionDescription parentActionDescription,
            IAnalyticsService analytics,
            IPersonalOffersManager personalOffersManager
        )
            : base(inapp, parentActionDescription, analytics)
        {
            _personalOffersManager = personalOffersManager;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            // Any action value other than "open_booster" or "open_subscription" leaves the Coins
            // page. When both checks below are evaluated, only one can match.
            var shopPage = ShopPage.Coins;

            if (InApp.Action == "open_booster")
            {
                shopPage = ShopPage.Boosters;
            }

            if (InApp.Action == "open_subscription")
            {
                shopPage = ShopPage.Subscriptions;
            }

            // This static value is set before the shop opens, so later tracked events carry this
            // in-app's Id as their initiator.
            TrackEventUtil.PPInitiatorId = InApp.Id.ToString();
            // The initiator and the page are passed as their description strings, not as enum
            // values.
            _nextActionDescription = new FlowActionDescription("shop",
                PaymentPageInitiator.Inapp.GetDescription(),
                shopPage.GetDescription());
        }

        public FlowActionDescription GetNextActionDescription()
        {
            // Returns null until InnerExecute has stored a description.
            return _nextActionDescription;
        }
    }
}
