/*
 * Implements the two hooks of OpenLobbyModeActionBase for the contests position. IsInNeededMode
 * reports whether the lobby already shows contests. OpenMode either completes the running game
 * with a back-to-lobby result aimed at contests or, when no machine is active, opens contests
 * directly on the lobby.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Common;
    using Solrivex.Common.Flows;
    using global::Solrivex.Network.Api.Inapp.Dto;

    public class OpenContestsAction : OpenLobbyModeActionBase
    {
        private readonly IAppState _appState;

        public OpenContestsAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IAppState appState) : base(inapp, parentActionDescription, analytics, appState)
        {
            // The same app state also goes to the base; this copy is what OpenMode reads.
            _appState = appState;
        }

        protected override async Task OpenMode(IExecutionEnvironment environment, ILobbyController lobby)
        {
            if (_appState.ActiveMachine != null)
            {
               // The lobby controller is not called in this branch; the game result carries the
               // contests position instead.
               _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.Contests));
            }
            else
            {
                await lobby.OpenContests().ConfigureAwait(false);
            }
        }

        protected override bool IsInNeededMode(ILobbyController lobby)
        {
            return lobby.GetCurrentPosition() == LobbyPosition.Contests;
        }
    }
}
