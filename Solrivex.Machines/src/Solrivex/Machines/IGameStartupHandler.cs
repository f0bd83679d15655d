using System.Threading.Tasks;

namespace Solrivex.Machines
{
    /// <summary>
    /// Told when a started machine has loaded and when the player leaves it for the lobby.
    /// </summary>
    public interface IGameStartupHandler
    {
        Task HandleGameLoading();

        Task HandleGameUnloading();
    }
}
