/*
 * Describes one game icon in the games scroll as a set of scene and text nodes. They cover the
 * icon, jackpot, lock, preloader, contest timer, video button and badges. Its methods toggle each
 * badge or overlay and reset or pause the view.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.GameIconsScroll
{
    public interface IGameIconView
    {
        Node RootNode { get; }
        Node GameIconPlace { get; }
        Node UpdateMachine { get; }
        Node Maintenance { get; }
        Node JackpotIndicator { get; }
        BitmapTextNode JackpotValue { get; }
        BitmapTextNode MultiplierText { get; }
        Node Lock { get; }
        BitmapTextNode LockLevelText { get; }
        BitmapTextNode PreloaderText { get; }
        ProgressBarNode Preloader { get; }
        ButtonNode IconBtn { get; }
        Node GameIconBtn { get; }
        Node FeaturedIcon { get; }
        Node ComingSoon { get; }
        Node DownloadIcon { get; }
        Node ContestTimer { get; }
        BitmapTextNode ContestDurationText { get; }
        Node TimeStates { get; }
        ButtonNode VideoBtn { get; }
        BitmapTextNode TimerText { get; }
        BitmapTextNode PrizeText { get; }
        Game Game { get; }
        /// <summary>
        /// A second lock level text node beside LockLevelText.
        /// </summary>
        BitmapTextNode LockLevel2Text { get; }
        Node PlayingNow { get; }
        Node Premium { get; }
        Node UncomplitedFS { get; }
        Node UncomplitedBG { get; }
        Node UncomplitedBG_FS { get; }
        
        /// <summary>
        /// Takes any BaseNode, so it can show or hide nodes beyond the named members.
        /// </summary>
        void SetVisibility(BaseNode component, bool visible);
        void Reset();
        bool IsAlreadyPaused();

        void SetNewVisibility(bool visibility);
        void SetHotVisibility(bool visibility);
        void SetIconBtnVisibility(bool visibility);
        void SetPauseVisibility(bool visibility);
        
        /// <summary>
        /// Two contest timer calls, one for the open state and one for the lock state.
        /// </summary>
        void ContestTimer_open();
        void ContestTimer_lock();
        /// <summary>
        /// Shows a default icon with a loading flag and is paired with HideDefaultIcon.
        /// </summary>
        void ShowDefaultIcon(bool loading);
        void HideDefaultIcon();
        void SetVIPHighLimitVisibility(bool visibility);
        void SetVIPExclusiveVisibility(bool visibility);
        void SetVIPFreeSpinsVisibility(bool visibility);
        void SetWoFIconVisibility(bool visibility);
        void SetEarlyAccessVisibility(bool visibility);
        void SetOneTimeEntryVisibility(bool visibility);
        void SetOpenTodayBadgeVisibility(bool visibility);
        void SetHrrBadgeVisibility(bool visibility);
    }
}
