/*
 * Declares one awaitable call that receives the new level number on a level-up.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.HighRollerRoom.Services
{
    public interface IHighRollerRoomUnlockToastHandler
    {
        Task HandleLevelUp(int level);
    }
}
