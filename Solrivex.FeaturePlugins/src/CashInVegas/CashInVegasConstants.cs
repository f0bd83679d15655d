/*
 * Holds the Cash In Vegas feature's string keys and fixed numbers in one static class, grouped by
 * where each key is looked up: client property switches and tuning values, flow action names,
 * in-app action names, stored player flags and item subtypes. Most keys are compile-time constants
 * built by joining text onto ClientPropertyFeatureName, so renaming that one value changes every
 * derived key, and callers in other assemblies keep the old text until they are rebuilt.
 */
namespace Solrivex.FeaturePlugins.CashInVegas
{
    public static class CashInVegasConstants
    {
        public const string FeatureName = "CashInVegas";
        public const string ClientPropertyFeatureName = "cash_in_vegas";
        public const string DownloadableBundleName = "CashInVegas";
        /// <summary>
        /// Evaluates to "cash_in_vegas.tutorial_shown"; this differs from
        /// StoredProperties.TutorialShown, which the piggy constants use.
        /// </summary>
        public const string TutorialShownProperty = ClientPropertyFeatureName + ".tutorial_shown";

        public const string PurchaseType = "cash_in_vegas_chips";
        /// <summary>
        /// Evaluates to "cash_in_vegas_chips_piggy_bank_break", the item type the piggy feature
        /// registers its scene loader and after-purchase handler under.
        /// </summary>
        public const string PurchasePiggyType = PurchaseType + "_piggy_bank_break";

        public const string PiggyCustomScene = "cash_in_vegas_piggy_bank.customScene";
        public const int AfterPurchaseHandlerPriority = 10;

        public const int AllStepsOnMap = 17;
        public const int StationsOnMap = 4;

        public static class ClientProperties
        {
            /// <summary>
            /// Feature switches use the "features.&lt;name&gt;.enabled" form, while the tuning
            /// values below use the "cash_in_vegas." prefix; the piggy has its own switch, and the
            /// piggy feature's IsEnabled reads only that one.
            /// </summary>
            public const string Enabled = "features.cash_in_vegas.enabled";
            public const string PiggyEnabled = "features.cash_in_vegas_piggy.enabled";

            public const string PatchResourceUrl = "CashInVegas.resourcePatchUrl";

            public const string CheckUnusedChipsEnabled = "cash_in_vegas.сheckUnusedChipsEnabled";
            public const string UnrewardedSteps = "cash_in_vegas.unrewardedSteps";
            public const string ShowTimerOnMap = "cash_in_vegas.showTimerOnMap";
            public const string RedTimerHoursToEnd = "cash_in_vegas.redTimerHoursToEnd";
            public const string XChipsAvailableMin = "cash_in_vegas.toasts.xChipsAvailable.min";
            public const string XChipsAvailableInterval = "cash_in_vegas.toasts.xChipsAvailable.interval";
            public const string HighlightWheelEverySeconds = "cash_in_vegas.highlightWheelEverySeconds";
            public const string RegularDurationInSeconds = "cash_in_vegas.indicator.regularDurationInSeconds";
            public const string ChallengeDurationInSeconds = "cash_in_vegas.indicator.challengeDurationInSeconds";

            public const string FirstWarningTooltipChallengeBeforeEnd = "cash_in_vegas.firstWarningTooltipChallengeBeforeEnd";
            public const string SecondWarningTooltipChallengeBeforeEnd = "cash_in_vegas.secondWarningTooltipChallengeBeforeEnd";

            /// <summary>
            /// These three are static fields rather than const, so their values are read at run
            /// time instead of being copied into callers when they are compiled.
            /// </summary>
            public static string BetToastsEnabled = "cash_in_vegas.toasts.bet_toast_enabled";
            public static string UnqualifiedBetToastInterval = "cash_in_vegas.toasts.unqualified_bet_toast_interval";
            public static string NotMaxBetToastInterval = "cash_in_vegas.toasts.max_bet_toast_interval";

            public static class Tutorial
            {
                public const string Enabled = "cash_in_vegas.tutorial.enabled";
                public const string Step1Duration = "cash_in_vegas.tutorial.step1Duration";
                public const string Step2Duration = "cash_in_vegas.tutorial.step2Duration";
                public const string Step3Duration = "cash_in_vegas.tutorial.step3Duration";
            }
        }

        public static class Actions
        {
            /// <summary>
            /// Each action name is the feature prefix plus a suffix, for example
            /// "cash_in_vegas.map".
            /// </summary>
            public const string DisplayLobbyPanel = ClientPropertyFeatureName + ".display_lobby_panel";
            public const string CashInVegasMap = ClientPropertyFeatureName + ".map";
            public const string CheckUnusedChips = ClientPropertyFeatureName + ".check_unused_chips";
            public const string BackgroundRefreshStart = ClientPropertyFeatureName + ".background_refresh_start";
            public const string BackgroundRefreshEnd = ClientPropertyFeatureName + ".background_refresh_end";
        }

        public static class InAppActions
        {
            public const string OpenCashInVegas = "open_cash_in_vegas";
        }

        public static class StoredProperties
        {
            public const string LastChallengeEndTooltipShown = ClientPropertyFeatureName + ".lastChallengeEndTooltipShown";
            public const string KeepTrackTooltipShown = ClientPropertyFeatureName + ".keepTrackTooltipShown";
            public const string FirstWarningTooltipShown = ClientPropertyFeatureName + ".firstWarningTooltipShown";
            public const string SecondWarningTooltipShown = ClientPropertyFeatureName + ".secondWarningTooltipShown";
            /// <summary>
            /// Inserts "_piggy" after the prefix, giving "cash_in_vegas_piggy.tutorialShown" rather
            /// than the "cash_in_vegas." form its siblings use.
            /// </summary>
            public const string TutorialShown = ClientPropertyFeatureName + "_piggy.tutorialShown"; 
        }

        public static class SubTypes
        {
            public const string MysteryChip = "mystery_chip";
        }
    }
}
