/*
 * Holds the fixed names, keys and values that the gold adventure game feature shares between its
 * parts. These include feature and bundle names, keys for stored player properties, flow action
 * identifiers, client setting keys grouped by screen element, sharing defaults and an in-app
 * action id. Nothing here keeps state. The one exception is Sharing.Properties, which builds a new
 * object on each read.
 */
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.GoldAdventureGame
{
	public class GoldAdventureGameConstants
	{
		public const string FeatureName = "GoldAdventureGame";
		public const string BundleName = "GoldAdventureGame";

		public const string ServerName = "GOLD_ADVENTURE";

		/// <summary>
		/// These three keys name values saved on the player side. Renaming one makes previously
		/// saved values unreadable under the new key.
		/// </summary>
		public const string TutorialShownProperty = "goldAdventureGame.tutorialShown";

		public const string NewRoundGoodLuckShownProperty = "goldAdventureGame.newRoundGoodLuckShown";
        public const string CampaignEndPopupTimeProperty = "goldAdventureGame.campaignEndPopupTimeProperty";

		/// <summary>
		/// The end-round operation treats map RoundNumber 3 as the final round. That matches four
		/// rounds only when numbering starts at zero, so change both together.
		/// </summary>
		public const int RoundsCount = 4;

        public static class Sharing
        {
            public const string ObjectName = "gold_adventure_game";
            public const string ActionName = "win";
            /// <summary>
            /// This is an expression-bodied property, so every read creates a fresh SharingProps.
            /// Callers never share one instance.
            /// </summary>
            public static SharingProps Properties => new SharingProps("sharing.goldAdventureGame");
            /// <summary>
            /// Fallback texts used when no title or description is supplied for the win share.
            /// </summary>
            public const string TitleDefault = "I just won!";
            public const string DescriptionDefault = "Ready to win too? Join today with 200 Free Spins!";
            public const string SharingType = "gold_adventure_game";
        }

		/// <summary>
		/// Flow action identifiers. The end-round operation passes BoardGame both as the flow name
		/// and as its single action name to reopen the board.
		/// </summary>
		public static class Actions
		{
			public const string Recovery = "goldAdventureGame.recovery";
			public const string Info = "goldAdventureGame.info";
			public const string BoardGame = "goldAdventureGame.boardGame";
			public const string Reward = "goldAdventureGame.reward";
            public const string EndCrmPopup = "goldAdventureGame.endCrmPopup";
			public const string ForceInit = "goldAdventureGame.forceInit";
		}

		public static class ClientProperties
		{
			/// <summary>
			/// Unlike the other keys, this one and PatchResourceUrl are not under the
			/// goldAdventureGame prefix. Lookups must use the exact strings.
			/// </summary>
			public const string Enabled = "features.goldAdventureGame.enabled";
			public const string PatchResourceUrl = "BoardGame.resourcePatchUrl";

			// Обновления инфо о цикле игры
			public const string UpdateInterval = "goldAdventureGame.updateInterval";

            // Время доступности попапа на завершение кампании в часах
            public const string EndCrmPopupAvailableHours = "goldAdventureGame.endCrmPopupAvailableHours";

			public static class AdventureMap
			{
				public const string SpinMessageShowDuration = "goldAdventureGame.adventureMap.spinMessageShowDuration";
			}

			public static class Banner
			{
				public const string IconPages = "goldAdventureGame.banner.iconPages";
			}

			public static class Timer
			{
				public const string FlashingTimerHoursToEnd = "goldAdventureGame.timer.flashingTimerHoursToEnd";
			}

			public static class Tooltips
			{
				public const string IndicatorTooltipsEnabled = "goldAdventureGame.tooltips.indicatorTooltipsEnabled";
				public const string IndicatorTooltipShowDuration = "goldAdventureGame.tooltips.indicatorTooltipShowDuration";
				public const string BeforeEndTooltipSeconds = "goldAdventureGame.tooltips.beforeEndTooltipSeconds";

				public const string BetTooltipsEnabled = "goldAdventureGame.tooltips.betTooltipEnabled";
				public const string BetTooltipShowDuration = "goldAdventureGame.tooltips.betTooltipShowDuration";
				/// <summary>
				/// Interval keys that control how often the bet tooltips reappear. The duration
				/// keys above control how long each tooltip stays on screen.
				/// </summary>
				public const string UnqualifiedBetTooltipInterval = "goldAdventureGame.tooltips.unqualifiedBetTooltipInterval";
				public const string NotMaxBetTooltipInterval = "goldAdventureGame.tooltips.notMaxBetInterval";
			}

			public static class Tutorial
			{
				public const string Enabled = "goldAdventureGame.tutorial.enabled";
				/// <summary>
				/// There is no Step1Duration key. Only steps 0 and 2 to 5 read a duration from
				/// client settings.
				/// </summary>
				public const string Step0Duration = "goldAdventureGame.tutorial.step0Duration";
				public const string Step2Duration = "goldAdventureGame.tutorial.step2Duration";
				public const string Step3Duration = "goldAdventureGame.tutorial.step3Duration";
				public const string Step4Duration = "goldAdventureGame.tutorial.step4Duration";
				public const string Step5Duration = "goldAdventureGame.tutorial.step5Duration";
			}
		}

		public static class InAppActions
		{
			public const string OpenGoldAdventureGame = "open_gold_adventure";
		}
	}
}
