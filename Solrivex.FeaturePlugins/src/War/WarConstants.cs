/*
 * Holds string keys for the War feature: its names, the client and stored property keys, the
 * in-app action, the prize type values and the flow action keys. The class holds only compile-time
 * constants and no state.
 */
namespace Solrivex.FeaturePlugins.War
{
    public class WarConstants 
    {
        public const string FeatureName = "War";
        /// <summary>
        /// Upper-case form of the name, kept separate from FeatureName, which is mixed case.
        /// </summary>
        public const string ServerName = "WAR";
        public const string PaymentOptionType = "war_spades";
        public const string NameForQualifyingBet = "War";
        public const string NameForQualifyingBetIndicator = "WarIndicator";
        public const string CollectibleSource = "war";

        /// <summary>
        /// Same value as FeatureName, but declared as its own constant.
        /// </summary>
        public const string DownloadableBundleName = "War";

        public static class ClientProperties
        {
            /// <summary>
            /// Keys use two prefixes, "features.war." and "war.", so each must be used exactly as
            /// written. The unit, where given, is part of the key, such as minutes or seconds.
            /// </summary>
            public const string Enabled = "features.war.enabled";
            public const string TutorialEnabled = "features.war.tutorial.enabled";
            public const string TutorialStepDuration = "features.war.tutorial.stepDuration";
            public const string TutorialPopupDuration = "features.war.tutorial.popupDuration";
            public const string BeforeEndToastMinutes = "war.beforeEndToast.minutes";
            public const string UnqualifiedBetToastInterval = "war.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "war.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "war.toasts.endingToast.secondsBeforeEnd";
            public const string FlashingTimerMinutes = "features.war.flashingTimerMinutes";
            public const string IconPages = "war.iconPages";
        }

        /// <summary>
        /// Stored property keys: one for the last shown round and one for the flag that records
        /// whether the tutorial was shown.
        /// </summary>
        public static class StoredProperties
        {
            public const string LastShownRound = "war.lastShownRound";
            public const string TutorialShown = "war.tutorialShown";
        }

        public static class InAppActions
        {
            public const string OpenInapp = "open_war";
        }

        /// <summary>
        /// Lowercase values that name the three prize kinds.
        /// </summary>
        public static class PrizeTypes
        {
            public const string Suite = "suite";
            public const string Bounty = "bounty";
            public const string Rank = "rank";
        }

        /// <summary>
        /// Flow action keys. Most use dots, like "albumV6.popup", but EndPromotion uses
        /// underscores.
        /// </summary>
        public static class Actions
        {
            public const string HeadlineMap = "war.popup";
            public const string EndPromotion = "war_end_promotion";
            public const string Info = "war.info";
            public const string ForceInit = "war.forceInit";

        }
    }
}
