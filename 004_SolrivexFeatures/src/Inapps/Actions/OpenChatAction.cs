namespace Solrivex.Features.Inapps.Actions
{
    using Analytics;
    using Autofac;
    using Common.Flows;
    using Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    /// <summary>
    /// Same behavior as the gift feed action, including its initiator.
    /// </summary>
    public class OpenChatAction : OpenGiftFeedAction
    {
        public OpenChatAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, Common.IAppState appState, IAuthorizationHolder authorizationHolder, IFlowCoordinator flowCoordinator, IFlowActionBuilder actionBuilder, ILifetimeScope lifetimeScope) : base(inapp, parentActionDescription, flowContext, analytics, appState, authorizationHolder, flowCoordinator, actionBuilder, lifetimeScope)
        {
        }
    }
}
