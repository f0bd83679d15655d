/*
 * Contract for one lobby game icon. It exposes the scene, text, progress and button nodes that
 * make up the icon, plus methods that switch its badges, lock, contest timer and loading states.
 */
using Solrivex.Shared.Utils;

using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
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
        /// <summary>
        /// Both multiplier methods take marshal, which defaults to true when a caller omits it.
        /// </summary>
        void JackpotBoosted_show_multiplier_Sync(bool marshal=true);
        void JackpotBoosted_hide_multiplier_Sync(bool marshal=true);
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

		BitmapTextNode LockLevel2Text { get; }

        Node PlayingNow { get; }

        Node Premium { get; }

        Node UncomplitedFS { get; }

        Node UncomplitedBG { get; }

        Node UncomplitedBG_FS { get; }

        /// <summary>
        /// Takes a BaseNode rather than a Node, so it accepts any node type that derives from
        /// BaseNode.
        /// </summary>
        void SetVisibility (BaseNode component, bool visible);

		void Reset ();

        /// <summary>
        /// This is the only query here; every other method returns void.
        /// </summary>
        bool IsAlreadyPaused ();

        void SetNewVisibility(bool visibility);

        void SetHotVisibility(bool visibility);

		void SetIconBtnVisibility (bool visibility);

		void SetPauseVisibility(bool visibility);

        void ContestTimer_open();

        void ContestTimer_lock();

		/// <summary>
		/// ShowDefaultIcon takes a loading flag, while HideDefaultIcon takes none.
		/// </summary>
		void ShowDefaultIcon (bool loading);
		void HideDefaultIcon ();

		void SetVIPHighLimitVisibility(bool visibility);

		void SetVIPExclusiveVisibility(bool visibility);

		// VIP 
		void SetVIPFreeSpinsVisibility(bool visibility);

		void SetWoFIconVisibility(bool visibility);
		void SetEarlyAccessVisibility(bool visibility);
	}
}
