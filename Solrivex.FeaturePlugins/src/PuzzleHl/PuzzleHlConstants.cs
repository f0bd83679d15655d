/*
 * Collects the string constants of the PuzzleHl feature: names, the purchase type and the
 * qualifying-bet name, client property keys for settings and toast timing, a stored flag key,
 * action and in-app action names, and tutorial step names.
 */
namespace Solrivex.FeaturePlugins.PuzzleHl
{
	public static class PuzzleHlConstants
	{
		/// <summary>
		/// FeatureName and DownloadableBundleName hold the same text but are separate constants, so
		/// either can change on its own.
		/// </summary>
		public const string FeatureName = "PuzzleHl";
		public const string DownloadableBundleName = "PuzzleHl";
		public const string PurchaseType = "puzzle_chips";
		public const string NameForQualifyingBet = "puzzle_hl";

		/// <summary>
		/// Key prefixes differ: Enabled and ShowTimer use "features.puzzleHl.", PatchResourceUrl
		/// uses "PuzzleHl." with a capital P, and the rest use "puzzleHl.".
		/// </summary>
		public static class ClientProperties
		{
			public const string Enabled = "features.puzzleHl.enabled";
			public const string ShowTimer = "features.puzzleHl.showTimer";
			public const string PatchResourceUrl = "PuzzleHl.resourcePatchUrl";
			public const string TutorialEnabled = "puzzleHl.tutorialEnabled";
			public const string BetToastsEnabled = "puzzleHl.toasts.bet_toast_enabled";
			public const string UnqualifiedBetToastInterval = "puzzleHl.toasts.unqualified_bet_toast_interval";
			public const string NotMaxBetToastInterval = "puzzleHl.toasts.max_bet_toast_interval";
			public const string XChipsAvailableMin = "puzzleHl.toasts.x_chips_available.min";
			public const string XChipsAvailableInterval = "puzzleHl.toasts.x_chips_available.interval";
			public const string MinutesToEndToast = "puzzleHl.toasts.minutes_to_end_toast";
			public const string AutoPickPuzzleDelay = "puzzleHl.auto_pick_puzzle_delay";
			public const string MaxChipsFlyingToProgress = "puzzleHl.max_chips_flying_to_progress";
			public const string PuzzleHighlightDuration = "puzzleHl.puzzle_highlight_duration";
			public const string LockedPieces = "puzzleHl.lockedPieces";
		}

		public static class StoredProperties
		{
			public const string TutorialShown = "puzzleHl.tutorialShown";
		}

		public static class Actions
		{
			public const string PuzzlePopup = "puzzle_hl.puzzle_popup";
			public const string EndPopup = "puzzle_hl.end_popup";
		}

		public static class InAppActions
		{
			public const string OpenPuzzle = "open_puzzle";
		}

		/// <summary>
		/// IsTutorialNeeded and SetTutorialCompleted in IPuzzleHlService take step names as plain
		/// strings like these.
		/// </summary>
		public static class TutorialSteps
		{
			public const string WelcomePopup = "welcomePopup";
			public const string CollectChipsPopup = "collectChipsPopup";
			public const string BalancePanel = "BalancePanel";
			public const string UseChips = "useChips";
			public const string GrandPrize = "grandPrize";
		}
	}
}
