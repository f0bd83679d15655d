/*
 * String keys the wheel feature shares with the server, flows, in-app messages, client properties,
 * purchases and the qualifying-bet toast and indicator.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins
{
    public class WheelOfWinsConstants
    {
        public const string FeatureName = "WheelOfWins";
        public const string ServerName = "WHEEL_OF_WINS";
        public const string DownloadableBundleName = "WheelOfWins";

        public static class InAppActions
        {
            public const string OpenInapp = "open_wheel_of_wins";
        }

        public static class Actions
        {
            /// <summary>
            /// Flow action names, which must match the strings the flow system dispatches on.
            /// </summary>
            public const string HeadlineMap = "wheelOfWins.popup";

            public const string EndPromotion = "wheelOfWins_end_promotion";
            public const string Info = "wheelOfWins.info";
            public const string ForceInit = "wheelOfWins.forceInit";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Client property keys; IconPages is the one the icon factory passes to its base to
            /// choose the pages for the icon.
            /// </summary>
            public const string Enabled = "features.wheelOfWins.enabled";
            public const string TimerEnabled = "features.wheelOfWins.timerEnabled";
            public const string FlashingTimerPeriod = "features.wheelOfWins.flashing_period";
            public const string IconPages = "wheelOfWins.iconPages";
            public const string BeforeEndToastMinutes = "wheelOfWins.beforeEndToast.minutes";
            public const string UnqualifiedBetToastInterval = "wheelOfWins.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "wheelOfWins.toasts.notMaxBet.interval";
        }

        /// <summary>
        /// Type strings that label wheel purchases and their payment option.
        /// </summary>
        public const string PurchaseType = "wheelOfWins";

        public const string PaymentOptionType = "wheel_of_wins_spin";

        /// <summary>
        /// Names under which the feature appears in the qualifying-bet toast and indicator.
        /// </summary>
        public const string NameForQualifyingBetToast = "wheelOfWins";
        public const string NameForQualifyingBetIndicator = "wheelOfWinsIndicator";
        public const string QualifyingBetFeatureName = "wheel_of_wins";
    }
}
