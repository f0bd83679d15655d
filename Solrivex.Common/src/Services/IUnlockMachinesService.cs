/*
 * Unlock contract: an async unlock for the current level with a notification view, a bool callback
 * and two optional flags defaulting to false, plus next-level download and reset.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Services
{
    public interface IUnlockMachinesService
    {
        Task<LevelUpResult> UnlockForCurrentLevel(IOperationContext context, ILevelUpNotificationView notificationView, System.Action<bool> beforePopupAction, bool closeAfterDelay = false, bool isHigherMaxBetAvailable=false);
        void DownloadForNextLevel();
        void ResetCurrentLevel();
    }
}
