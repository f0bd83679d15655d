/*
 * Opens the user profile from an in-app when profile.enabled is true, which defaults to false.
 * During a game it queues opening the profile on the app's action scheduler and completes the game
 * back to the games position. In the lobby it shows the profile popup directly, refreshes the
 * lobby icon and starts any flow the popup returns.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Common;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Network.Exceptions;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;
    using Profile.UI;

    public class OpenProfileAction : InAppHandlerAction
    {
        private readonly IAppState _appState;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IClientProperties _clientProperties;

        public OpenProfileAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IAppState appState, IFlowCoordinator flowCoordinator, IClientProperties clientProperties) : base(inapp, parentActionDescription, analytics)
        {
            _appState = appState;
            _flowCoordinator = flowCoordinator;
            _clientProperties = clientProperties;
        }

        protected override async Task InnerExecute(IExecutionEnvironment environment)
        {
            if (!_clientProperties.Get("profile.enabled", false))
            {
                return;
            }

            if (_appState.ActiveMachine != null)
            {
                var actionScheduler = _appState.GetActionScheduler();
                if (actionScheduler != null)
                {
                    actionScheduler.ScheduleAction(() =>
                    {
                        // The lobby controller is resolved when the scheduled action runs, not
                        // when it is queued.
                        var lobbyController = environment.Provide<ILobbyController>();
                        return lobbyController.OpenProfile();
                    });
                }

                // The game is completed even when there is no scheduler, and then the profile
                // never opens.
                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.Games));
            }
            else
            {
                // A NoInternetException ends the action without the icon refresh or any flow
                // start.
                try
                {
                    var result = await environment.Context.StartOperation<ProfilePopupOperation>(ProfileViewMode.Profile).ConfigureAwait(false);
                    ILobbyController lobbyController2 = environment.Provide<ILobbyController>();
                    lobbyController2.UpdateIcon();
                    // Reading ResultTask.Result blocks until that task completes. A null operation
                    // or null result starts no flow.
                    if (result?.ResultTask.Result != null)
                    {
                        _flowCoordinator.StartFlow(result.ResultTask.Result);
                    }
                }
                catch (NoInternetException)
                {
                    // Do nothing; need to silently ignore it
                }
            }
        }
    }
}
