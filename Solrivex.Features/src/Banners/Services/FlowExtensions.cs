/*
 * Extension methods that start or run flows on a flow coordinator from banner actions by wrapping
 * each action in a flow description. StartAction only starts the flow, while the other methods
 * return the flow's task, which yields the FlowContext. Most use the flow name "BannerAction" with
 * one action, and the action name must match a registered flow action, such as
 * "banners.open_contest" or "banners.open_payments".
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.Banners.Services
{
    public static class FlowExtensions
    {
        public static void StartAction(this IFlowCoordinator flowCoordinator, string actionName)
        {
            flowCoordinator.StartFlow(FlowFromAction(actionName));
        }

        public static Task<FlowContext> ExecuteAction(this IFlowCoordinator flowCoordinator, string actionName)
        {
            return flowCoordinator.ExecuteFlow(FlowFromAction(actionName));
        }

        /// <summary>
        /// The action name serves as both the flow name and its single action.
        /// </summary>
        private static FlowDescription FlowFromAction(string actionName)
        {
            return new FlowDescription(actionName, new FlowActionDescription(actionName));
        }

        public static Task<FlowContext> ShowChallenge(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("BannerAction", new List<FlowActionDescription>
            {
                new FlowActionDescription("refresh_and_show_challenge")
            }));
        }

        public static Task<FlowContext> StartMachine(this IFlowCoordinator flowCoordinator, string machineId)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("BannerAction", new List<FlowActionDescription>
            {
                new FlowActionDescription("StartMachine", null, machineId)
            }));
        }

        public static Task<FlowContext> ShowContests(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("BannerAction", new List<FlowActionDescription>
            {
                new FlowActionDescription("banners.open_contest")
            }));
        }

        public static Task<FlowContext> ShowGifts(this IFlowCoordinator flowCoordinator)
        {
            // Gifts open through the "InboxPopup" flow with the inbox type "open_gift_feed", not
            // through "banners.open_gifts".
            var parameters = new Dictionary<string, object> { { "inbox_type", "open_gift_feed" } };
            return flowCoordinator.ExecuteFlow(new FlowDescription("InboxPopup", new FlowActionDescription("InboxPopup").WithParams(parameters)));
        }

        public static Task<FlowContext> OpenPayments(this IFlowCoordinator flowCoordinator, int bannerId)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("BannerAction", new List<FlowActionDescription>
            {
                new FlowActionDescription("banners.open_payments", bannerId.ToString())
            }));
        }

        public static Task<FlowContext> OpenContiniousPurchase(this IFlowCoordinator flowCoordinator)
        {
            return flowCoordinator.ExecuteFlow(new FlowDescription("BannerAction", new List<FlowActionDescription>
            {
                new FlowActionDescription("continuous_purchase")
            }));
        }
    }
}
