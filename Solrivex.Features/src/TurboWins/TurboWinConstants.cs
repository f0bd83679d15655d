/*
 * Holds the string keys shared by the TurboWin feature: its name, the purchase type, flow and
 * action identifiers, and client-property keys. The prepurchase and collect strings are the same
 * in Flows and Actions.
 */
namespace Solrivex.Features.TurboWins
{
    public static class TurboWinConstants
    {
        public static string FeatureName = "TurboWin";
        /// <summary>
        /// TurboWinHolder.InitPaymentPages compares this with each extra purchase item's Type to
        /// pick the items whose multiplier it reads.
        /// </summary>
        public static string PurchaseType = "turbo_wins_booster_config";

        public static class Flows
        {
            public const string PrepurchaseFlow = "prepurchase_turbo_win_action";
            public const string CollectFlow = "turbo_win_collect";
        }

        public static class Actions
        {
            public const string Collect = "turbo_win_collect";
            public const string InfoPopup = "info_popup";
            public const string PrepurchaseAction = "prepurchase_turbo_win_action";
        }

        public static class ClientProperties
        {
            public const string PrepurchasePopupFrequency = "features.turboWin.prepurchasePopupFrequency";
            public const string AnimationDuration = "features.turboWin.animationDuration";
            /// <summary>
            /// TurboWinHolder's constructor reads this same key as a literal string, so renaming
            /// the constant does not change that read.
            /// </summary>
            public const string Enabled = "features.turboWin.enabled";
            public const string LeftSecondsTillShowTimerFlicker = "features.turboWin.leftSecondsTillShowTimerFlicker";
            /// <summary>
            /// Read by TurboWinHolder on every access, falling back to 8000 milliseconds.
            /// </summary>
            public const string DurationAppearingPopupBeforeAutoCloseInMs = "features.turboWin.durationAppearingPopupBeforeAutoClose.ms";
        }
    }
}
