/*
 * These are the string keys for the SpinRoyale feature: its feature and bundle names, its client
 * property keys, and its tooltip type ids.
 */
namespace Solrivex.FeaturePlugins.SpinRoyale
{
    public class SpinRoyaleConstants
    {
        public const string FeatureName = "SpinRoyale";
        public const string ClientPropertyFeatureName = "spin_royale";
        public const string DownloadableBundleName = "SpinRoyale";

        public static class ClientProperties
        {
            public const string Enabled = "features.spin_royale.enabled";

            /*
             * timers
             * */
            public const string TimerCoinsDurationMilliseconds = "spin_royale.timerCoinsDuration.ms";
            public const string TimerDurationMilliseconds = "spin_royale.timerDuration.ms";
            public const string TooltipDurationMilliseconds = "spin_royale.tooltipDuration.ms";
            /// <summary>
            /// Like Enabled, this key starts with "features." while the timer keys above do not, so
            /// keep the exact prefix when reading it.
            /// </summary>
            public const string MaxServerTimeWithoutSpinnerMilliseconds = "features.spin_royale.maxServerTimeWithoutSpinner.ms";
        }

        public static class TooltipTypes
        {
            /// <summary>
            /// SpinRoyaleSlotPanel also matches this value as a string literal, so change both
            /// places together.
            /// </summary>
            public const string YouDidIt = "spin_royale_you_did_it";
        }
    }
}
