/*
 * Contract for app lifetime handling bound to a lobby controller: initialize, suspend, async
 * restore, login, and return to the lobby with a game result.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby
{
    public interface IAppLifetimeEventsHandler : ILifetimeEventsControl, IAuthState
    {
        void Initialize(LobbyController lobbyController);
        void Suspend();
        Task Restore();
        Task Login();
        Task BackToLobby(GameResult gameResult);
    }
}
