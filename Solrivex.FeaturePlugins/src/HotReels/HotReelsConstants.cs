/*
 * String keys that connect the HotReels feature to the rest of the client: feature, server and
 * bundle names, action identifiers, client property keys, an in-app action name and the scene type
 * for collectible item scenes.
 */
namespace Solrivex.FeaturePlugins.HotReels
{
	public class HotReelsConstants
	{
		public const string FeatureName = "HotReels";
		public const string ServerName = "HOT_REELS";
		public const string DownloadableBundleName = "HotReels";

		public static class Actions
		{
			public const string OpenInfoAction = "open_hot_reels_info_action";
			public const string OpenGoalAchievedAction = "open_hot_reels_goal_achieved_action";
			public const string OpenCollectPrizeAction = "open_hot_reels_collect_prize_action";
			public const string EndPromotion = "hot_reels_end_promotion";
			/// <summary>
			/// HotReelsFeature returns this as its ForceInitActionName.
			/// </summary>
			public const string ForceInit = "hotReels.forceInit";
		}

		public static class ClientProperties
		{
			/// <summary>
			/// HotReelsFeature.IsEnabled reads this key as a bool.
			/// </summary>
			public const string Enabled = "features.hotReels.enabled";
			public const string IconPages = "features.hotReels.iconPages";
			public const string BeforeEndToastMinutes = "features.hotReels.beforeEndToastMinutes";
			public const string FlashingTimerMinutes = "features.hotReels.flashingTimerMinutes";
			public const string ShowTimerIndicatorSeconds = "features.hotReels.showTimerIndicatorSeconds";
			public const string HideTimerIndicatorSeconds = "features.hotReels.hideTimerIndicatorSeconds";
			public const string UnqualifiedBetToastInterval = "features.hotReels.unqualifiedBet.interval";
			public const string NotMaxBetToastInterval = "features.hotReels.notMaxBet.interval";
			public const string HitGoalTooltipInterval = "features.hotReels.hitGoalTooltip.interval";
		}

		public static class InAppActions
		{
			public const string OpenHotReels = "open_hot_reels";
		}

		public static class SceneTypes
		{
			/// <summary>
			/// HotReelsFeature registers its collectible scene loaders under this scene type, and
			/// HotReelsCollectPrizeOperation loads item views by it.
			/// </summary>
			public const string CollectibleItem = "hotReels.collectibleItem";
		}
	}
}
