/*
 * Opens the inbox popup for a gift-feed in-app and passes the in-app's action as inbox_type. When
 * a game machine is active, it queues an InboxPopup flow on the app's action scheduler and
 * completes the game back to the games position. Otherwise it builds an InboxPopup action with the
 * current flow context and stores it in ProducedActions, exposed through IBuilderAction, without
 * running it.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Autofac;
    using Common;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    public class OpenGiftFeedAction : InAppHandlerAction, IBuilderAction
    {
        private readonly IAppState _appState;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IFlowActionBuilder _actionBuilder;
        private readonly FlowContext _flowContext;
        /// <summary>
        /// Starts empty. Each lobby-branch call appends one action, so calling InnerExecute twice
        /// on one instance yields two.
        /// </summary>
        private List<IFlowAction> _producedActions = new List<IFlowAction>();

        public OpenGiftFeedAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, FlowContext flowContext, IAnalyticsService analytics, IAppState appState, IAuthorizationHolder authorizationHolder, IFlowCoordinator flowCoordinator, IFlowActionBuilder actionBuilder, ILifetimeScope lifetimeScope) : base(inapp, parentActionDescription, analytics)
        {
            _appState = appState;
            _authorizationHolder = authorizationHolder;
            _flowCoordinator = flowCoordinator;
            _lifetimeScope = lifetimeScope;
            _actionBuilder = actionBuilder;
            _flowContext = flowContext;
        }

        public List<IFlowAction> ProducedActions => _producedActions;

        /// <summary>
        /// Returns the fixed initiator lobby_gift_feed; being virtual lets a subclass return
        /// another value.
        /// </summary>
        protected virtual string GetInitiator()
        {
            return "lobby_gift_feed";
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            var pars = new Dictionary<string, object>
            {
                { "inbox_type", InApp.Action}
            };

            if (_appState.ActiveMachine != null)
            {
                var actionScheduler = _appState.GetActionScheduler();
                // Without a scheduler the popup is not queued, but the game is still completed.
                if (actionScheduler != null)
                {
                    // The flow description is built inside the lambda, so it is created only when
                    // the scheduler runs the action.
                    actionScheduler.ScheduleAction(() => _flowCoordinator.ExecuteFlow(new FlowDescription("InboxPopup", new FlowActionDescription("InboxPopup").WithParams(pars))));
                }

                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.Games));
            }
            else
            {
                // Only builds the action. Running it is left to whoever reads ProducedActions.
                IFlowAction inboxAction = _actionBuilder.BuildAction(new FlowActionDescription("InboxPopup").WithParams(pars), _flowContext);
                _producedActions.Add(inboxAction);
            }
        }
    }
}
