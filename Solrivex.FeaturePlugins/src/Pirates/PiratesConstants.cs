/*
 * Holds the string keys, names and one priority value that the Pirates feature uses with the rest
 * of the client: purchase and currency types, flow action names, client property keys read for
 * configuration, keys for values the client stores itself, and the in-app action name. Everything
 * is a compile-time constant, so changing a value changes the key at every use site, including the
 * ones PiratesFeature passes to the feature system.
 */
namespace Solrivex.FeaturePlugins.Pirates
{
    public class PiratesConstants
    {
        public const string FeatureName = "Pirates";

        /// <summary>
        /// Equal to FeatureName, so the purchase type is "Pirates", and changing FeatureName
        /// changes it too.
        /// </summary>
        public const string PurchaseType = FeatureName;
        /// <summary>
        /// PiratesFeature uses this one value as the purchase currency, the scene loader key for
        /// item types, and the currency or extra type in both the compensation and purchase update
        /// configs.
        /// </summary>
        public const string PaymentOptionType = "pirates_hl_currency";
        public const string PaymentOptionPackageType = "pirates_hl_package";
        // used to track qualifying bets (but with different name for works)
        public const string NameForQualifyingBet = FeatureName;
        /// <summary>
        /// Built from FeatureName, giving "PiratesIndicator".
        /// </summary>
        public const string NameForQualifyingBetIndicator = FeatureName + "Indicator";

        // special purchase
        public const string TutorialPiggyShownProperty = "pirates_piggy.tutorial_shown";
        public const string PurchasePiggyType = "pirates_piggy_bank_break";

        /// <summary>
        /// Lowercase, unlike FeatureName, so the two strings do not match each other when compared.
        /// </summary>
        public const string ClientPropertyFeatureName = "pirates";

        public const int AfterPurchaseHandlerPriority = 10;

        public const string PiratesCannons = "CANNONBALLS";

        /// <summary>
        /// PiratesFeature returns this as its resource bundle name and checks that bundle for
        /// readiness before its panels are registered; the same folder name appears in
        /// PiratesFeature.ItemsResourcePath.
        /// </summary>
        public const string DownloadableBundleName = "PiratesV2";

        public static class Actions
        {
            /// <summary>
            /// PiratesFeature sets this as the flow that a banner of type InAppActions.OpenInapp
            /// opens.
            /// </summary>
            public const string HeadlineMap = "pirates.popup";
            public const string EndPromotion = "pirates_end_promotion";
            public const string Info = "pirates.info";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Read by PiratesFeature.IsEnabled with a default of false, so a missing value keeps
            /// the feature off.
            /// </summary>
            public const string Enabled = "features.pirates.enabled";
            public const string TutorialEnabled = "features.pirates.tutorial.enabled";
            public const string TutorialStepDuration = "features.pirates.tutorial.stepDuration";
            public const string TutorialPopupDuration = "features.pirates.tutorial.popupDuration";

            /// <summary>
            /// The piggy bank keys use their own features.pirates_piggy prefix rather than
            /// features.pirates.
            /// </summary>
            public const string PiggyEnabled = "features.pirates_piggy.enabled";

            public const string ShowTimer = "pirates.showTimer";
            public const string IconPages = "pirates.iconPages";

            public const string BeforeEndToastMinutes = "pirates.beforeEndToast.minutes";

            public const string UnqualifiedBetToastInterval = "pirates.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "pirates.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "pirates.toasts.endingToast.secondsBeforeEnd";

            public const string BetToastsEnabled = "pirates.toasts.betToastsEnabled";
            public const string FlashingTimerMinutes = "features.pirates.flashingTimerMinutes";

            public const string XPacksAvailableMin = "pirates.toasts.xPacksAvailable.min";
            public const string XPacksAvailableInterval = "pirates.toasts.xPacksAvailable.interval";

            public const string OutOfRollsPopupCount = "pirates.outOfRollsPopup.count";
            public const string OutOfRollsPopupList = "pirates.outOfRollsPopup.list";
            public const string OutOfRollsPopupEach = "pirates.outOfRollsPopup.each";


            public const string ShowWarningTooltipTreasureChestBeforeEnd = "pirates.showWarningTooltipTreasureChestBeforeEnd.seconds";

            public const string RegularDurationInSeconds = "pirates.regularDurationInSeconds";
            public const string TreasureDurationInSeconds = "pirates.treasureDurationInSeconds";

            public const string PatchResourceUrl = "pirates.resourcePatchUrl";
        }

        public static class StoredProperties
        {
            public const string TutorialShown = "pirates.tutorialShownV2";
            public const string LastTreasureChestAvastTooltipShown = "pirates.lastTreasureChestAvastTooltipShown";
            public const string LastTreasureChestBelayTooltipShown = "pirates.lastTreasureChestBelayTooltipShown";
            public const string LastTreasureChestBlimeyTooltipShown = "pirates.lastTreasureChestBlimeyTooltipShown";
        }

        public static class InAppActions
        {
            public const string OpenInapp = "open_pirates";
        }
    }
}
