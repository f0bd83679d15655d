/*
 * String keys and fixed values for the tournaments feature. They are grouped by where they are
 * used: flow actions, client properties, in-app actions, locally stored properties and tooltip
 * types. TournamentsFeature reads several of them to describe itself to the feature system.
 */
namespace Solrivex.FeaturePlugins.Tournaments
{
	public class TournamentsConstants
	{
		public static class Actions
		{
			/// <summary>
			/// TournamentsFeature uses this as the OpenActionFlowDescription of its banner, so a
			/// banner tap starts the flow registered under this name.
			/// </summary>
			public const string Popup = "tournaments.popup";
			public const string EndPromotion = "tournaments_end_promotion";
		}

		public static class ClientProperties
		{
			/// <summary>
			/// TournamentsFeature.IsEnabled reads this key with false as the default, so the
			/// feature stays off when the property is missing.
			/// </summary>
			public const string Enabled = "features.tournaments.enabled";
			/// <summary>
			/// TournamentsFeature returns this key as its ResourcePatchClientProperty.
			/// </summary>
			public const string PatchResourceUrl = "Tournaments.resourcePatchUrl";
			public const string ShowTimer = "tournaments.showTimer";
			public const string CustomScene = "tournaments.customScene";
			/// <summary>
			/// The keys in this group whose names end in ".ms" are looked up by those exact
			/// strings, so the suffix is part of the key.
			/// </summary>
			public const string MaxServerTimeWithoutSpinner = "features.tournaments.maxServerTimeWithoutSpinner.ms";
			public const string MainSideDuration = "tournaments.mainSideDuration.ms";
			public const string PrimarySideDuration = "tournaments.primarySideDuration.ms";
			public const string TooltipDuration = "tournaments.tooltipDuration.ms";
			public const string LeadingTooltipSpinsInterval = "tournaments.leadingTooltipSpinsInterval";
			public const string MainPopupTooltipDuration = "tournaments.mainPopupTooltipDuration.ms";
			public const string IsTimeToQualificationEnd = "features.tournaments.isTimeToQualificationEnd";
			public const string IconPages = "tournaments.iconPages";

			public static class Tutorial
			{
				public const string Enabled = "features.tournaments.tutorial.enabled";
				public const string StepDuration = "features.tournaments.tutorial.stepDuration";
			}
		}

		public static class InAppActions
		{
			/// <summary>
			/// TournamentsFeature uses this as the BannerType of its banner configuration.
			/// </summary>
			public const string OpenInapp = "open_tournaments";
		}

		public static class StoredProperties
		{
			public const string TutorialShown = "tournaments.tutorialShown";
			public const string LastHourTooltipShown = "tournaments.lastHourTooltipShown";
			public const string LiveSpinTooltipShown = "tournaments.liveSpinTooltipShown";
			public const string LastEndTournamentId = "tournaments.lastEndTournamentId";
			public const string HistoryCanBeShownOnBackToLobby = "tournaments.historyCanBeShownOnBackToLobby";
		}

		public static class TooltipTypes
		{
			public const string Leading = "tournaments_leading";
			public const string LastHour = "tournaments_last_hour";
			public const string Reward = "tournaments_reward";
			public const string Live = "tournaments_live";
			public const string PlaySlot = "tournaments_play_slot";
		}

		/// <summary>
		/// TournamentsFeature returns this as Name, which also names its RefreshTargetConfig.
		/// </summary>
		public const string FeatureName = "Tournaments";
		/// <summary>
		/// PurchaseType, PaymentOptionType and BonusTypeName all hold the same string.
		/// TournamentsFeature uses PurchaseType as its purchase currency, its compensation and
		/// purchase update type, and its scene loader item key.
		/// </summary>
		public const string PurchaseType = "tournament_cups";
		public const string LastStateParameterName = "last_state";
		public const string ClientPropertyFeatureName = "tournaments";
		public const string ServerName = "TOURNAMENTS";

		public const string PaymentOptionType = "tournament_cups";

		public const int CupsForCoins = 1;
		public const int GiftsCount = 5;
		public const int MaxTopPlaces = 3;

		public const string BonusTypeName = "tournament_cups";

		/// <summary>
		/// IsResourcesReady checks this bundle, and the slot panel is enabled only when it is
		/// ready.
		/// </summary>
		public const string DownloadableBundleName = "Tournaments";
	}
}
