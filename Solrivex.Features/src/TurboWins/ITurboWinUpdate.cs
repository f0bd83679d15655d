/*
 * Hands out a task for the turbo win animation that callers can await.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.TurboWins
{
    public interface ITurboWinUpdate
    {
        Task GetAnimationTask();
    }
}
