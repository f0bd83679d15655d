using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.HighRollerRoom.Actions
{
    /// <summary>
    /// Handler of the "open_high_roller_room" in-app: shows the high rollers room, either by
    /// leaving the game straight to it or by switching the lobby mode.
    /// </summary>
    public class OpenHighRollerRoomInappAction : OpenLobbyModeActionBase
    {
        private readonly IAppState _appState;

        public OpenHighRollerRoomInappAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, IAppState appState) : base(inapp, parentActionDescription, analytics, appState)
        {
            _appState = appState;
        }

        protected override async Task OpenMode(IExecutionEnvironment environment, ILobbyController lobby)
        {
            if (_appState.ActiveMachine != null)
            {
                // Completing the game with the room's position lands in the room.
                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.HighRollersRoom));
            }
            else
            {
                await lobby.OpenHighRollerRoom().ConfigureAwait(false);
            }
        }

        protected override bool IsInNeededMode(ILobbyController lobby)
        {
            return lobby.IsHighRollerRoom;
        }
    }
}
