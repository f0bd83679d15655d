/*
 * Central names and numbers for the Galactic feature: feature and bundle names, tutorial flags,
 * purchase types, client property keys, flow action names, in-app action names, stored property
 * keys and a sub-type. Most are const, so their values are compiled into the code that uses them.
 */
namespace Solrivex.FeaturePlugins.Galactic
{
	/// <summary>
	/// A const value is copied into each caller at compile time. Changing one here requires
	/// rebuilding every assembly that reads it.
	/// </summary>
	public static class GalacticConstants
	{
		public const string FeatureName = "Galactic";
		public const string DownloadableBundleName = "Galactic";
		/// <summary>
		/// The two tutorial flags use different prefixes, "galactic." and "galactic_piggy.", which
		/// keeps the two tutorials tracked separately.
		/// </summary>
		public const string TutorialShownProperty = "galactic.tutorial_shown";
		public const string TutorialPiggyShownProperty = "galactic_piggy.tutorial_shown";

		public const string PurchaseType = "galactic_adventure_chips";
		public const string PurchasePiggyType = "galactic_adventure_piggy_bank_break";

		/// <summary>
		/// Lowercase, unlike FeatureName and DownloadableBundleName, so the two kinds of name are
		/// not interchangeable.
		/// </summary>
		public const string ClientPropertyFeatureName = "galactic";
		/// <summary>
		/// These fixed counts are compile-time constants: three maps, 17 steps per map and 4
		/// stations per map.
		/// </summary>
		public const int MapsCount = 3;
		public const int AllStepsOnMap = 17;
		public const int StationsOnMap = 4;

		public const int AfterPurchaseHandlerPriority = 10;

		public static class ClientProperties
		{
			public const string Enabled = "features.galactic.enabled";
			public const string PiggyEnabled = "features.galactic_piggy.enabled";
			public const string PatchResourceUrl = "Galactic.resourcePatchUrl";
			public const string ShowTimer = "galactic.showTimer";
			public const string RedTimerHoursToEnd = "galactic.redTimerHoursToEnd";
			public const string EndingToastSecondsBeforeEnd = "galactic.toasts.endingToast.secondsBeforeEnd";
			public const string XChipsAvailableMin = "galactic.toasts.xChipsAvailable.min";
			public const string XChipsAvailableInterval = "galactic.toasts.xChipsAvailable.interval";
			public const string RegularDurationInSeconds = "galactic.regularDurationInSeconds";
			public const string WormHoleDurationInSeconds = "galactic.wormHoleDurationInSeconds";
			public const string ShowWarningTooltipWormHoleBeforeEnd = "galacticv.showWarningTooltipWormHoleBeforeEnd.seconds";
			public const string ShowStableTooltipWormHoleBeforeEnd = "galacticv.showStableTooltipWormHoleBeforeEnd.seconds";
			/// <summary>
			/// Unlike the rest, these three are static string fields, not const. They are read at
			/// run time, can be reassigned, and cannot appear in attribute arguments or switch case
			/// labels.
			/// </summary>
			public static string BetToastsEnabled = "galactic.toasts.bet_toast_enabled";
			public static string UnqualifiedBetToastInterval = "galactic.toasts.unqualified_bet_toast_interval";
			public static string NotMaxBetToastInterval = "galactic.toasts.max_bet_toast_interval";

			/// <summary>
			/// The tutorial keys sit under "galactic.tutorial.", separate from the
			/// "galactic.tutorial_shown" flag above.
			/// </summary>
			public static class Tutorial
			{
				public const string Enabled = "galactic.tutorial.enabled";
				public const string StepDuration = "galactic.tutorial.stepDuration";
			}
		}

		/// <summary>
		/// Action names that differ in style: two use the dotted "galactic." prefix and one an
		/// underscore.
		/// </summary>
		public static class Actions
		{
			public const string GalacticMap = "galactic.map";
			public const string BackgroundRefreshStart = "galactic.background_refresh_start";
			public const string EndPromotion = "galactic_end_promotion";
		}

		public static class InAppActions
		{
			public const string OpenGalactic = "open_galactic";
		}

		/// <summary>
		/// These keys are kept apart from ClientProperties. All three share the
		/// "galactic.lastWormHole" prefix.
		/// </summary>
		public static class StoredProperties
		{
			public const string LastWormHoleEndTooltipShown = "galactic.lastWormHoleEndTooltipShown";
			public const string LastWormHoleWarningTooltipShown = "galactic.lastWormHoleWarningTooltipShown";
			public const string LastWormHoleStableTooltipShown = "galactic.lastWormHoleStableTooltipShown";
		}

		public static class SubTypes
		{
			public const string MysteryChip = "mystery_chip";
		}
	}
}
