/*
 * Gift feed action for the send-gifts entry point. It reports the "lobby_send_gifts" initiator and
 * checks the authorization holder's standalone flag to choose between starting a social child
 * operation and the inherited gift feed behavior.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using Solrivex.Common.Analytics;
    using Autofac;
    using BeSocial.UI;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    /// <summary>
    /// Gift sending opens the social screen in standalone mode, otherwise the inbox popup.
    /// </summary>
    public class OpenSendGiftsAction : OpenGiftFeedAction
    {
        /// <summary>
        /// Kept locally because InnerExecute needs the standalone check. The same instance is also
        /// passed to the base constructor.
        /// </summary>
        private readonly IAuthorizationHolder _authorizationHolder;

        public OpenSendGiftsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, Common.IAppState appState, IAuthorizationHolder authorizationHolder, IFlowCoordinator flowCoordinator, IFlowActionBuilder actionBuilder, ILifetimeScope lifetimeScope) : base(inapp, parentActionDescription, flowContext, analytics, appState, authorizationHolder, flowCoordinator, actionBuilder, lifetimeScope)
        {
            _authorizationHolder = authorizationHolder;
        }

        protected override string GetInitiator()
        {
            return "lobby_send_gifts";
        }

        protected override async System.Threading.Tasks.Task InnerExecute(IExecutionEnvironment environment)
        {
            if (_authorizationHolder.IsStandAlone)
            {
                // The initiator is passed as the operation's argument. The child operation is
                // awaited, so this action finishes only when that operation does.
                await environment.Context.StartChildOperation<BeSocialOperation>(GetInitiator()).ConfigureAwait(false);
            }
            else
            {
                // Base behavior, with the initiator overridden.
                await base.InnerExecute(environment);
            }
        }
    }
}
