/*
 * Gift feed action for the inbox popup. Construction and execution are inherited from
 * OpenGiftFeedAction, and only the initiator string is replaced.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using Solrivex.Common.Analytics;
    using Autofac;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    /// <summary>
    /// Gift feed behavior, differing only in its initiator.
    /// </summary>
    public class OpenInboxInAppAction : OpenGiftFeedAction
    {
        /// <summary>
        /// Every dependency is forwarded to the base constructor, and no fields are kept in this
        /// class.
        /// </summary>
        public OpenInboxInAppAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, Common.IAppState appState, IAuthorizationHolder authorizationHolder, IFlowCoordinator flowCoordinator, IFlowActionBuilder actionBuilder, ILifetimeScope lifetimeScope) : base(inapp, parentActionDescription, flowContext, analytics, appState, authorizationHolder, flowCoordinator, actionBuilder, lifetimeScope)
        {
        }

        /// <summary>
        /// Returns a fixed value, so any code that asks this action for its initiator gets
        /// "inbox_popup".
        /// </summary>
        protected override string GetInitiator()
        {
            return "inbox_popup";
        }
    }
}
