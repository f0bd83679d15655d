/*
 * Gathers the fixed string keys the Plinko feature uses: its feature, bundle and server names,
 * currency type, flow action names, client and stored property keys, and sharing metadata.
 * PlinkoFeature reads many of them to register itself, for example ClientProperties.Enabled in
 * IsEnabled and CurrencyType in its purchase, compensation and scene-loader settings. Because
 * these are `const` fields, C# copies each value into every assembly that references it when that
 * assembly is compiled. Changing a value therefore needs those assemblies rebuilt before they pick
 * it up.
 */
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.Plinko
{
    public static class PlinkoConstants
    {
        public const string FeatureName = "Plinko";

        /// <summary>
        /// This is a different string from FeatureName. PlinkoFeature uses this one both as
        /// ResourceBundleName and in the IsBundleReady check, so those two stay in step.
        /// </summary>
        public const string DownloadableBundleName = "PlinGo";
        public const string NameForQualifyingBet = "plinko";
        public const string CollectibleSource = "plinko";
        public const string ServerName = "PLINKO";
        /// <summary>
        /// PlinkoFeature uses this single value as PurchaseCurrency, the scene-loader item type,
        /// the compensation currency type and the purchase extra type. Changing it affects all
        /// four.
        /// </summary>
        public const string CurrencyType = "plinko_balls";
        public const string AmountParameterName = "ballsCount";

        public static class Sharing
        {
            public const string ObjectName = "plinko";
            public const string ActionName = "win";

            public const string TitleDefault = "Come play Plingo!";
            public const string DescriptionDefault = "Get started with 200 Free Spins today!";

            public const string SharingType = "plinko";

            /// <summary>
            /// Expression-bodied, so every read builds a new SharingProps from the "sharing.plinko"
            /// key and callers never share one instance.
            /// </summary>
            public static SharingProps Properties => new SharingProps("sharing.plinko");
        }

        public static class Actions
        {
            public const string Popup = "plinko.popup";
            public const string EndCrmPopup = "plinko.endCrmPopup";
            /// <summary>
            /// PlinkoFeature exposes this as ForceInitActionName.
            /// </summary>
            public const string ForceInit = "plinko.forceInit";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// IsEnabled reads this key with a default of false, so the feature stays off when the
            /// property is absent.
            /// </summary>
            public const string Enabled = "features.plinko.enabled";

            public const string UpdateInterval = "plinko.updateInterval";

            public const string IconPages = "plinko.iconPages";

            public const string FlashingTimerMinutes = "plinko.flashingTimerMinutes";

            public const string EndingToastSecondsBeforeEnd = "plinko.toasts.endingToast.secondsBeforeEnd";
            public const string UnqualifiedBetToastInterval = "plinko.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "plinko.toasts.notMaxBet.interval";
            public const string BetToastsEnabled = "plinko.toasts.betToastsEnabled";
        }

        public static class InAppActions
        {
            public const string OpenPlinko = "open_plinko";
        }

        public static class StoredProperties
        {
            public const string TutorialShown = "plinko.tutorialShown";
        }

        public static class Subtypes
        {
            public const string SkipRefresh = "skipRefresh";
        }
    }
}
