/*
 * Opens the shop by building a FlowDescription named "shop" and passing it to the flow
 * coordinator. The description holds a "shop" action carrying the initiator string and the
 * description of the requested page, which defaults to Coins. Overloads taking a
 * PaymentPageInitiator turn it into its description string first. In the code here, the
 * ShowShopWithoutDeactivationGame variants build exactly the same description as ShowShop.
 */
namespace Solrivex.Features.Shop.UI
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.Flows;
    using Solrivex.Shared.Utils;

    public static class ShopFlowExtensions
    {
        public static Task<FlowContext> ShowShop(this IFlowCoordinator flowCoordinator, PaymentPageInitiator initiator, ShopPage shopPage = ShopPage.Coins)
        {
            // Converts the initiator enum to its description and delegates to the string overload.
            return flowCoordinator.ShowShop(initiator.GetDescription(), shopPage);
        }

        public static Task<FlowContext> ShowShop(this IFlowCoordinator flowCoordinator, string initiator, ShopPage shopPage = ShopPage.Coins)
        {
            // The page is passed as its description string rather than the enum value.
            var description = new FlowDescription("shop", new FlowActionDescription("shop", initiator, shopPage.GetDescription()));
            return flowCoordinator.ExecuteFlow(description);
        }

        public static Task<FlowContext> ShowShopWithoutDeactivationGame(this IFlowCoordinator flowCoordinator, PaymentPageInitiator initiator, ShopPage shopPage = ShopPage.Coins)
        {
            // Builds the description inline rather than delegating, but with the same arguments as
            // ShowShop.
            var description = new FlowDescription("shop", new FlowActionDescription("shop", initiator.GetDescription(), shopPage.GetDescription()));
            return flowCoordinator.ExecuteFlow(description);
        }

        public static Task<FlowContext> ShowShopWithoutDeactivationGame(this IFlowCoordinator flowCoordinator, string initiator, ShopPage shopPage = ShopPage.Coins)
        {
            var description = new FlowDescription("shop", new FlowActionDescription("shop", initiator, shopPage.GetDescription()));
            return flowCoordinator.ExecuteFlow(description);
        }
    }
}
