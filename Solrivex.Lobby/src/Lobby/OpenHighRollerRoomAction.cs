using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.HighRollerRoom;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    /// <summary>
    /// Opens the High Roller room (from the congratulations popup and the banners): inside a machine
    /// the game ends and the lobby opens in the room; in the lobby the room opens directly.
    /// </summary>
    [FlowAction(HighRollerRoomConstants.Actions.OpenHighRollerRoomAction)]
    public class OpenHighRollerRoomAction : IFlowAction
    {
        private readonly IAppState _appState;

        public OpenHighRollerRoomAction(IAppState appState)
        {
            _appState = appState;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            if (_appState.ActiveMachine != null)
            {
                _appState.CompleteGame(new BackToLobbyGameResult(LobbyPosition.HighRollersRoom));
            }
            else if (environment.Provides<ILobbyController>())
            {
                await environment.Provide<ILobbyController>().OpenHighRollerRoom().ConfigureAwait(false);
            }
        }
    }
}
