using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Pulse.Content;
using reelengine.pcl;
using Game = Pulse.Game;

namespace Solrivex.Machines
{
    /// <summary>
    /// Launches one slot machine: InitLauncher, then InitPreloader, then InitGameView.
    /// </summary>
    public interface IGameLauncher : IDisposable
    {
        void InitLauncher(string machineId, IHierarchicContentManager machineContent, Game game, LobbyFacade lobbyFacade, IClientProperties clientProperties);

        Preloader InitPreloader();

        Task<ISlotGame> InitGameView();
    }
}
