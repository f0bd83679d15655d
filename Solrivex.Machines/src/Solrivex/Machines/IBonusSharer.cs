using System.Threading.Tasks;

namespace Solrivex.Machines
{
    /// <summary>
    /// Shares the player's wins (bonus game, epic win, free spins) through the sharing service.
    /// </summary>
    public interface IBonusSharer
    {
        bool Enabled { get; }

        void ShareBonus();

        Task ShareEpicWinTask();

        Task ShareFreeSpins(string gameId);
    }
}
