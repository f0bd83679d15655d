/*
 * Gathers the string constants for the Clover Chase feature. They are a feature name, a different
 * upper-case server name, a collectible source and a downloadable bundle name, followed by nested
 * groups of action names, client property keys and subtypes. FeatureName and ServerName are
 * spelled differently, so the two are not interchangeable.
 */
namespace Solrivex.FeaturePlugins.CloverChase {
    public static class CloverChaseConstants {
        public const string FeatureName = "LuckyCloverChase";

        public const string ServerName = "LUCKY_CLOVER_CHASE";

        public const string CollectibleSource = "clover_chase";

        public const string DownloadableBundleName = "CloverChase";

        /// <summary>
        /// Action names in lower snake case, except ForceInit, which uses the dotted cloverChase.
        /// form.
        /// </summary>
        public static class Actions {
            public const string StartCloverChase = "start_clover_chase";
            public const string CloverChaseInfo = "clover_chase_info";
            public const string RewardCloverChase = "reward_clover_chase";
            public const string CloverChaseEndPromotion = "clover_chase_end_promotion";
            public const string FinishCloverChaseBonusRound = "finish_clover_chase_bonus_round";

            public const string ForceInit = "cloverChase.forceInit";
        }

        public static class ClientProperties {
            public const string Enabled = "features.luckyCloverChase.enabled";

            public const string BetToastSpinInterval = "features.luckyCloverChase.betToastSpinInterval";

            /// <summary>
            /// This key's last segment starts with a capital H, unlike the other keys in the group,
            /// so the string must be copied exactly.
            /// </summary>
            public const string HigherBetToastSpinInterval = "features.luckyCloverChase.HigherBetToastSpinInterval";

            public const string MinutesTillTheCampaignEnd = "features.luckyCloverChase.minutesTillTheCampaignEnd";

            public const string DescribeTooltipInterval = "features.luckyCloverChase.describeTooltipInterval";

            public const string IconPages = "features.luckyCloverChase.iconPages";

            /// <summary>
            /// The .ms suffix marks milliseconds, matching the
            /// DurationAppearingPopupBeforeAutoCloseInMs property of ICloverChaseService.
            /// </summary>
            public const string DurationAppearingPopupBeforeAutoCloseInMs = "features.luckyCloverChase.durationAppearingPopupBeforeAutoClose.ms";
        }

        /// <summary>
        /// The two subtypes differ in style: without_inapp is snake case and showInfo is camel
        /// case.
        /// </summary>
        public static class SubTypes {
            public const string WithoutInapp = "without_inapp";

            public const string ShowInfo = "showInfo";
        }
    }
}
