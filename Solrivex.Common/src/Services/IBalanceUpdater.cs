using Pulse;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Drives the balance widget separately from the real balance so animations can lag behind the
    /// server value.
    /// </summary>
    public interface IBalanceUpdater
    {
        /// <summary>
        /// Shows the bet taken immediately and freezes updates until a Resume call.
        /// </summary>
        void DecreaseBalanceAndStopUpdate(double decreaseAmount);
        void ResumeUpdate(bool animate = true);
        /// <summary>
        /// Resumes with a coin animation flying from startPosition to the balance.
        /// </summary>
        void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral);
        /// <summary>
        /// Adds to the displayed value only, e.g. for win counters before the server balance
        /// arrives.
        /// </summary>
        void AddBalanceToShown(double sumToAdd);
        bool IsBalanceEnough(double sum);
        void PiggyBankAnim(double newPercent, bool animate = true);
        void ResumeUpdateWithDisplayed(bool animate = true);

        /// <summary>
        /// Lock updater on total bet amount. Updater will consider bet as a part of total balance,
        /// but os will not show it on widget.
        /// MUST BE ABLE TO LOCK MORE THAT ONE TIME TO SUPPORT NESTED OPENING OF COLLECT AFTER GAMBA WIN.
        /// </summary>
        void LockBalance(double lockAmount);
        /// <summary>
        /// Releases a lock taken by LockBalance; pair each lock with one unlock when nested.
        /// </summary>
        void UnlockBalance();
    }
}
