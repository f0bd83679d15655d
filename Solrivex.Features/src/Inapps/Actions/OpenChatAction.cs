/*
 * Declares an in-app action that reuses OpenGiftFeedAction as it is and adds no members of its
 * own.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using Solrivex.Common.Analytics;
    using Autofac;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    /// <summary>
    /// Same behavior as the gift feed action, including its initiator.
    /// </summary>
    public class OpenChatAction : OpenGiftFeedAction
    {
        /// <summary>
        /// All nine arguments go straight to the base constructor and none are stored here, so any
        /// change to OpenGiftFeedAction's constructor has to be matched here.
        /// </summary>
        public OpenChatAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, Common.IAppState appState, IAuthorizationHolder authorizationHolder, IFlowCoordinator flowCoordinator, IFlowActionBuilder actionBuilder, ILifetimeScope lifetimeScope) : base(inapp, parentActionDescription, flowContext, analytics, appState, authorizationHolder, flowCoordinator, actionBuilder, lifetimeScope)
        {
        }
    }
}
