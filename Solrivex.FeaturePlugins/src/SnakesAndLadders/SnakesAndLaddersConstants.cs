/*
 * Holds the fixed strings and values the Snakes and Ladders feature uses to name itself and look
 * things up. Nested static classes group the keys by where they are used: flow actions, client
 * properties, in-app actions and stored properties.
 */
namespace Solrivex.FeaturePlugins.SnakesAndLadders
{
    public class SnakesAndLaddersConstants
    {
        public const string FeatureName = "SnakesAndLadders";
        /// <summary>
        /// Server-side identifier; it differs from FeatureName in spelling and case.
        /// </summary>
        public const string ServerName = "SNAKES_AND_LADDERS";
        /// <summary>
        /// PurchaseType, NameForQualifyingBet and DownloadableBundleName all reuse FeatureName, so
        /// changing FeatureName changes each of them.
        /// </summary>
        public const string PurchaseType = FeatureName;
        public const string PaymentOptionType = "snakes_and_ladders_dice";
        /// <summary>
        /// Two accepted names for the dice amount parameter;
        /// SnakesAndLaddersFeature.AmountParameterNames exposes both.
        /// </summary>
        public const string AmountParameterName = "dices";
        public const string AmountParameterName2 = "diceCount";
        public const string NameForQualifyingBet = FeatureName;
        /// <summary>
        /// Derived by appending Indicator to NameForQualifyingBet, giving
        /// SnakesAndLaddersIndicator.
        /// </summary>
        public const string NameForQualifyingBetIndicator = NameForQualifyingBet + "Indicator";
        public const string CollectibleSource = "snakes_and_ladders";
        public const int RoundsCount = 3;
        public const string DownloadableBundleName = FeatureName;

        public static class Actions
        {
            /// <summary>
            /// Flow action names; ForceInit is also exposed through
            /// SnakesAndLaddersFeature.ForceInitActionName.
            /// </summary>
            public const string HeadlineMap = "snakesAndLadders.popup";
            public const string EndPromotion = "snakesAndLadders_end_promotion";
            public const string Info = "snakesAndLadders.info";
            public const string ForceInit = "snakesAndLadders.forceInit";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Enabled is read by SnakesAndLaddersFeature.IsEnabled with a default of false, and
            /// IconPages is the icon factory's FeatureClientProperty.
            /// </summary>
            public const string Enabled = "features.snakesAndLadders.enabled";
            public const string ShowTimer = "snakesAndLadders.showTimer";
            public const string TimerEnabled = "features.snakesAndLadders.timerEnabled";
            public const string IconPages = "snakesAndLadders.iconPages";
            public const string BeforeEndToastMinutes = "snakesAndLadders.beforeEndToast.minutes";
            public const string UnqualifiedBetToastInterval = "snakesAndLadders.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "snakesAndLadders.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "snakesAndLadders.toasts.endingToast.secondsBeforeEnd";
            public const string BetToastsEnabled = "snakesAndLadders.toasts.betToastsEnabled";
            public const string FlashingTimerMinutes = "features.snakesAndLadders.flashingTimerMinutes";

            public const string XPacksAvailableMin = "snakesAndLadders.toasts.xPacksAvailable.min";
            public const string XPacksAvailableInterval = "snakesAndLadders.toasts.xPacksAvailable.interval";

            public const string OutOfRollsPopupCount = "snakesAndLadders.outOfRollsPopup.count";
            public const string OutOfRollsPopupList = "snakesAndLadders.outOfRollsPopup.list";
            public const string OutOfRollsPopupEach = "snakesAndLadders.outOfRollsPopup.each";

            public const string DelayBeforeAutoCollectInSeconds = "snakesAndLadders.delayBeforeAutoCollectInSeconds";

            /// <summary>
            /// Built from FeatureName, so it reads SnakesAndLadders.resourcePatchUrl and starts
            /// with a capital, unlike the other keys here; returned by ResourcePatchClientProperty.
            /// </summary>
            public const string PatchResourceUrl = FeatureName + ".resourcePatchUrl";

            public const string ShowPersonalOffer = "snakesAndLadders.showPersonalOffer";
            public const string ShowJackpotPanel = "snakesAndLadders.showJackpotPanel";

            public const string MaxRollTimeWithoutSpinner = "snakesAndLadders.maxRollTimeWithoutSpinner";
        }

        public static class InAppActions
        {
            public const string OpenInapp = "open_snakes_and_ladders";
        }

        public static class StoredProperties
        {
            /// <summary>
            /// Key for a locally stored flag, kept apart from the server-driven client property
            /// keys.
            /// </summary>
            public const string TutorialShown = "snakesAndLadders.tutorialShown";
        }
    }
}
