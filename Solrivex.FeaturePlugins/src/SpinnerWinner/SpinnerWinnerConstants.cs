/*
 * Holds the string keys for the SpinnerWinner feature: its feature, bundle and server names,
 * sharing defaults, action and in-app action names, client property keys, and the collectible item
 * scene type.
 */
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.SpinnerWinner
{
    public static class SpinnerWinnerConstants
    {
        public const string FeatureName = "SpinnerWinner";
        /// <summary>
        /// The bundle name equals the feature name, so renaming FeatureName also changes the bundle
        /// whose readiness SpinnerWinnerFeature checks.
        /// </summary>
        public const string BundleName = FeatureName;
        /// <summary>
        /// Returned as the feature's ServerName.
        /// </summary>
        public const string ServerName = "SPINNER_WINNER";
        
        public static class Sharing
        {
            public const string ObjectName = "spinner_winner";
            public const string ActionName = "win";
            public const string TitleDefault = "I just won!";
            public const string DescriptionDefault  = "Ready to win too? Join today with 200 Free Spins!";
            public const string SharingType = "spinner_winner";
            /// <summary>
            /// This is a property rather than a field, so each read builds a new SharingProps from
            /// the "sharing.spinnerWinner" key.
            /// </summary>
            public static SharingProps Properties => new SharingProps("sharing.spinnerWinner");
        }
        
        public static class Actions
        {
            public const string Info = "spinnerWinner.info";
            public const string EndCrmPopup = "spinnerWinner.endCrmPopup";
            public const string RewardIfNeeded = "spinnerWinner.rewardIfNeeded";
            /// <summary>
            /// Returned by SpinnerWinnerFeature as its ForceInitActionName.
            /// </summary>
            public const string ForceInit = "spinnerWinner.forceInit";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// SpinnerWinnerFeature.IsEnabled reads this with a default of false, so the feature
            /// stays off when the key is absent.
            /// </summary>
            public const string Enabled = "features.spinnerWinner.enabled";
            public const string UpdateInterval = "spinnerWinner.updateInterval";
            public const string IconPages = "spinnerWinner.iconPages";
            public const string FlashingTimerMinutes = "spinnerWinner.flashingTimerMinutes";
            
            public const string UnqualifiedBetToastInterval = "spinnerWinner.toasts.unqualifiedBet.interval";
            public const string BetToastsEnabled = "spinnerWinner.toasts.betToastsEnabled";
            public const string EndingToastSecondsBeforeEnd = "spinnerWinner.toasts.endingToast.secondsBeforeEnd";

            public const string ProgressShowMethod = "spinnerWinner.progressShowMethod";
        }
        
        public static class InAppActions
        {
            public const string OpenSpinnerWinner = "open_spinner_winner";
        }

        public static class SceneTypes
        {
            /// <summary>
            /// SpinnerWinnerFeature registers this with the "spinner_winner" suffix and uses it as
            /// the scene type in every collectible item loader key.
            /// </summary>
            public const string CollectibleItem = "spinnerWinner.collectibleItem";
        }
    }
}
