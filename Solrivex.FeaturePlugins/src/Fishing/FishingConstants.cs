/*
 * Holds the fixed strings and values shared by the Fishing feature: feature and bundle names,
 * purchase and currency type strings, four hook IDs, an asset path, and nested groups of property
 * keys. The only logic is GetHookSymbol, which maps each of the four hook IDs to a one-character
 * symbol string and rejects any other input. Every key in ClientProperties and StoredProperties is
 * built from ClientPropertyFeatureName, so renaming that one constant changes all of those keys
 * together.
 */
using System;

namespace Solrivex.FeaturePlugins.Fishing
{
    /// <summary>
    /// Constants for the Fishing feature, including action names and client property names.
    /// </summary>
    public static class FishingConstants
    {
        public const string FeatureName = "Fishing";
        /// <summary>
        /// The bundle name matches the FishingHL folder used in FishingItemsPath, while FeatureName
        /// is a separate, differently spelled string.
        /// </summary>
        public const string DownloadableBundleName = "FishingHL";

        public const string ClientPropertyFeatureName = "fishing";
        /// <summary>
        /// This has the same value as ClientPropertyFeatureName but is a separate constant, so the
        /// qualifying-bet name can change without renaming every property key.
        /// </summary>
        public const string QualifyingBetFeatureName = "fishing";

        public const string PurchasePiggyType = "fishing_piggy_bank_break";
        public const string PurchaseType = "fishing_hl_hooks";

        public const int AfterPurchaseHandlerPriority = 10;

        /// <summary>
        /// These four IDs are the only inputs GetHookSymbol accepts, so adding a hook also needs a
        /// new case there.
        /// </summary>
        public const string Hook1 = "HOOK_1";
        public const string Hook2 = "HOOK_2";
        public const string Hook3 = "HOOK_3";
        public const string Hook4 = "HOOK_4";
        public const string DefaultGroup = "Default";

        public const string CurrencyHook = "FISHING_HL_HOOKS";
        public const string CurrencyCoins = "COINS";

        public const string FishingItemsPath = "Features/FishingHL/FishingItems.zip";

        /// <summary>
        /// Matches the hook ID by exact, case-sensitive comparison against the four hook constants
        /// and returns its one-character symbol, so "HOOK_3" returns "₴". Any other value,
        /// including null or "hook_1", falls to the default branch and throws
        /// ArgumentOutOfRangeException naming the hook parameter.
        /// </summary>
        public static string GetHookSymbol(string hook)
        {
            switch (hook)
            {
                case Hook1:
                    return "£";
                case Hook2:
                    return "€";
                case Hook3:
                    return "₴";
                case Hook4:
                    return "₽";
                default:
                    throw new ArgumentOutOfRangeException("hook");
            }
        }

        /// <summary>
        /// This is a static field rather than a const because a TimeSpan cannot be a compile-time
        /// constant. It starts at four seconds and is the same instance for every reader.
        /// </summary>
        public static TimeSpan DefaultPopupShowTime = TimeSpan.FromSeconds(4);

        public static class Actions
        {
            public const string OpenFishingAction = "open_fishing";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Each key joins "features.", the feature name and a suffix at compile time, so
            /// Enabled becomes "features.fishing.enabled" and PiggyEnabled becomes
            /// "features.fishing.piggy.enabled".
            /// </summary>
            public const string Enabled = "features." + ClientPropertyFeatureName + ".enabled";
            public const string PiggyEnabled = "features." + ClientPropertyFeatureName + ".piggy.enabled";

            public const string FlashingTimerMinutes = "features." + ClientPropertyFeatureName + ".flashingTimerMinutes";
            public const string ShowTimerIndicatorSeconds = "features." + ClientPropertyFeatureName + ".showTimerIndicatorSeconds";
            public const string HideTimerIndicatorSeconds = "features." + ClientPropertyFeatureName + ".hideTimerIndicatorSeconds";

            public const string TutorialEnabled = "features." + ClientPropertyFeatureName + ".tutorial.enabled";
            public const string TutorialForceEnabled = "features." + ClientPropertyFeatureName + ".tutorial.forceEnabled";
            public const string TutorialStepDuration = "features." + ClientPropertyFeatureName + ".tutorial.stepDuration";

            public const string UnqualifiedBetToastInterval = "features." + ClientPropertyFeatureName + ".unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "features." + ClientPropertyFeatureName + ".notMaxBet.interval";

            public const string GetHooksTooltipDisabled = "features." + ClientPropertyFeatureName + ".getHooksTooltip.disabled";
            public const string RaiseBetTooltipDisabled = "features." + ClientPropertyFeatureName + ".raiseBetTooltip.disabled";
            public const string LastShotTooltipDisabled = "features." + ClientPropertyFeatureName + ".lastShotTooltip.disabled";
            public const string RodTooltipDisabled = "features." + ClientPropertyFeatureName + ".rodTooltip.disabled";
            public const string ProgressTooltipDisabled = "features." + ClientPropertyFeatureName + ".progressTooltip.disabled";
            public const string BetHigherTooltipDisabled = "features." + ClientPropertyFeatureName + ".betHigherTooltip.disabled";

            public const string PoBoxSwitchIntervalSeconds = "features." + ClientPropertyFeatureName + ".poBoxSwitchIntervalSeconds";

            public const string ShowTimer = "features." + ClientPropertyFeatureName + ".showTimer";
            public const string LastShotTooltipTimeMinutes = "features." + ClientPropertyFeatureName + ".lastShotTooltipTimeMinutes";
        }

        public static class StoredProperties
        {
            /// <summary>
            /// Stored keys use the same "features.fishing." prefix as ClientProperties, so
            /// TutorialStep becomes "features.fishing.tutorialStep". Only the suffix tells these
            /// keys apart from client keys such as TutorialEnabled.
            /// </summary>
            public const string TutorialShown = "features." + ClientPropertyFeatureName + ".tutorialShown";
            public const string TutorialStep = "features." + ClientPropertyFeatureName + ".tutorialStep";
            public const string PiggyTutorialShown = "features." + ClientPropertyFeatureName + ".piggy.tutorialShown";

            public const string GetHooksTooltipShown = "features." + ClientPropertyFeatureName + ".getHooksTooltip.shown";
            public const string LastShotTooltipShown = "features." + ClientPropertyFeatureName + ".lastShotTooltip.shown";

            public const string CampaignId = "features." + ClientPropertyFeatureName + ".campaignId";
        }
    }
}
