/*
 * Holds this variant's string keys: its feature and bundle names, payment option type,
 * qualifying-bet names, sharing texts, flow actions, client-property keys and in-app action id.
 * Spelling and case differ between groups, so each key must be used exactly as written.
 */
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr
{
	public class WheelOfWinsHrrConstants
	{
		public const string FeatureName = "WheelOfWinsHrr";
		/// <summary>
		/// Differs in case from FeatureName; the feature and the manager both use this exact string
		/// to look up the resource bundle.
		/// </summary>
		public const string DownloadableBundleName = "WheelOfWinsHRR";
		/// <summary>
		/// The same value is used by both the success and the recovery purchase handlers.
		/// </summary>
		public const string PaymentOptionType = "wheel_of_epic_spins_spin";

		public const string NameForQualifyingBetToast = "wheelOfWinsHrr";

		public const string NameForQualifyingBetIndicator = "wheelOfWinsIndicator";
		public const string QualifyingBetFeatureName = "wheel_of_wins_hrr";

		public static class Sharing
		{
			public const string ObjectName = "wheel_of_wins_hrr";
			public const string SharingType = "wheel_of_wins_hrr";
			public const string ActionName = "win";
			public const string TitleDefault = "You can win too!";
			public const string DescriptionDefault = "Get started with 200 Free Spins today!";
			public const string SumParamName = "sum";

			/// <summary>
			/// A property and not a field, so each access builds a new SharingProps.
			/// </summary>
			public static SharingProps Properties => new SharingProps("sharing.wheel_of_wins_hrr");
		}

		public static class Actions
		{
			public const string Popup = "wheelOfWinsHrr.popup";
			public const string EndPromotion = "wheelOfWinsHrr.end_promotion";
			public const string Info = "wheelOfWinsHrr.info";
		}

		public static class ClientProperties
		{
			/// <summary>
			/// Read by the feature's IsEnabled and by the manager's ClientPropertyEnabled override.
			/// </summary>
			public const string Enabled = "features.wheelOfWinsHrr.enabled";
			public const string TimerEnabled = "features.wheelOfWinsHrr.timerEnabled";
			/// <summary>
			/// The value is a number of minutes. The popup view compares it with the remaining
			/// TotalMinutes and falls back to 5 when it is not set.
			/// </summary>
			public const string FlashingTimerPeriod = "features.wheelOfWinsHrr.flashing_period";
			public const string IconPages = "wheelOfWinsHrr.iconPages";

			/// <summary>
			/// These keys have no "features." prefix, unlike the three keys above.
			/// </summary>
			public const string BeforeEndToastMinutes = "wheelOfWinsHrr.beforeEndToast.minutes";
			public const string UnqualifiedBetToastInterval = "wheelOfWinsHrr.toasts.unqualifiedBet.interval";
			public const string NotMaxBetToastInterval = "wheelOfWinsHrr.toasts.notMaxBet.interval";
		}

		public static class InAppActions
		{
			public const string OpenInapp = "open_wheel_of_wins_hrr";
		}
	}
}
