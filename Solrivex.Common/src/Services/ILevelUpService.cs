using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface ILevelUpService
    {
        /// <summary>
        /// Unlock for current level and show notification popup.
        /// Action takes place simultaneously for all games in this alliance.
        /// Presentation MUST be provided.
        /// </summary>
        /// <param name="isHigherMaxBetAvailable">Means that player has been released from higher bet, and cannot play higher than his's max bet.</param>
        Task<LevelUpResult> UnlockForCurrentLevel(LevelUpState levelUpConfiguration, Operations.IOperationContext context, ILevelUpNotificationView notificationView, System.Action<bool> beforePopupAction, bool closeAfterDelay = false, bool isHigherMaxBetAvailable = false);

        /// <summary>
        /// Unlock for current level, but don't show any popups, instead shows toast.
        /// Use this method when you don't have any presentation, for example bet higher surprise
        /// </summary>
        Task<LevelUpResult> ToastUnlockForCurrentLevel(LevelUpState levelUpConfiguration, ILevelUpNotificationView notificationView);

        /// <summary>
        /// Get configuration for current user level and unlocked bets.
        /// This method should be used when you don't want to show notification.
        /// </summary>
        /// <returns>Configuration for current level.</returns>
        Task<LevelUpState> GetUnlockForCurrentLevelConfiguration();
        
        /// <summary>
        /// Make pre-download for fastest game showing when current user level will be ending.
        /// </summary>
        void DownloadForNextLevel();
        /// <summary>
        /// Clears the cached current level so it is read again.
        /// </summary>
        void ResetCurrentLevel();
        /// <summary>
        /// Raised after a level-up with the new level number.
        /// </summary>
        event System.Action<int> AfterLevelUp;
    }
}
