/*
 * Holds the string keys and fixed counts that the Halloween feature classes share for feature
 * registration, flows, banners, client properties, sharing and stored flags. Everything here is a
 * compile-time constant except the Sharing properties, which build a new SharingProps on every
 * read.
 */
using Solrivex.Common.Social;

namespace Solrivex.FeaturePlugins.Halloween
{
    public static class HalloweenConstants
    {
        /// <summary>
        /// Both HalloweenFeature and HalloweenPiggyFeature return this as their Name.
        /// </summary>
        public const string FeatureName = "Halloween";
        public const string ClientPropertyFeatureName = "halloween";

        /// <summary>
        /// Both features return this as ResourceBundleName, and their IsResourcesReady passes it to
        /// IsBundleReady.
        /// </summary>
        public const string DownloadableBundleName = "Halloween";
        public const string NameForQualifyingBet = "halloween";
        /// <summary>
        /// HalloweenFeature uses this one value as its purchase currency, the compensation currency
        /// type, the purchase extra type and the scene loader item type. Changing it moves all four
        /// together.
        /// </summary>
        public const string PurchaseType = "halloween_hl_chips";
        /// <summary>
        /// HalloweenPiggyFeature keys both its scene loader and its after-purchase handler on this
        /// type.
        /// </summary>
        public const string PurchasePiggyType = "halloween_piggy_bank_break";
        public const string PiggyCustomScene = "halloween_piggy_bank.customScene";
        public const string PPInitiator = "halloween";
        public const string TutorialShownProperty = "halloween.tutorial_shown.halloween";

        /// <summary>
        /// Fixed layout counts, compile-time constants, so each use site gets a copy at compile
        /// time.
        /// </summary>
        public const int MapsCount = 4;
        public const int AllStepsOnMap = 11;
        public const int StationsOnMap = 3;
        public const int RoomsCount = 3;
        public const int RoomItemsCount = 10;

        public const string Challenge = "challenge";
        public const string MiniGame = "minigame";

        /// <summary>
        /// Sharing keys are grouped by what is being shared, and each group holds its own
        /// SharingProps.
        /// </summary>
        public static class Sharing
        {
            /// <summary>
            /// The expression body runs on each access, so every caller gets a separate
            /// SharingProps instance.
            /// </summary>
            public static SharingProps Properties => new SharingProps("sharing.halloween");

            /// <summary>
            /// The grand prize and station groups share the same action name and default texts and
            /// differ in object name, sharing type and props key.
            /// </summary>
            public static class GrandPrize
            {
                public const string ObjectName = "halloween_grandprize";
                public const string ActionName = "win";
                public const string TitleDefault = "Want to win fang-tastic prizes too?";
                public const string DescriptionDefault = "Start collecting candies with 120 Free Spins!";
                public const string SharingType = "halloween_grandprize";
                public static SharingProps Properties => new SharingProps("sharing.halloween.grand_prize");
            }

            public static class Station
            {
                public const string ObjectName = "halloween_station";
                public const string ActionName = "win";
                public const string TitleDefault = "Want to win fang-tastic prizes too?";
                public const string DescriptionDefault = "Start collecting candies with 120 Free Spins!";
                public const string SharingType = "halloween_station";
                public static SharingProps Properties =>    new SharingProps("sharing.halloween.station");
            }
        }

        /// <summary>
        /// HalloweenMap is the flow that the open_halloween banner starts, through
        /// HalloweenFeature.BannerActionConfigurations.
        /// </summary>
        public static class Actions
        {
            public const string HalloweenMap = "halloween.map";
            public const string CheckUnusedChips = "halloween.check_unused_chips";

            public const string BackgroundRefreshStart = "halloween.background_refresh_start";
            public const string BackgroundRefreshEnd = "halloween.background_refresh_end";
        }

        public static class ClientProperties
        {
            /// <summary>
            /// Both features read this key with a default of false, so a missing property leaves
            /// both off.
            /// </summary>
            public const string Enabled = "features.halloween.enabled";
            public const string PiggyEnabled = "features.halloween.enabled";
            public const string PatchResourceUrl = "Halloween.resourcePatchUrl";

            /// <summary>
            /// This is an integer, not a property key. HalloweenPiggyFeature passes it straight in
            /// as the after-purchase handler priority.
            /// </summary>
            public const int AfterPurchaseHandlerPriority = 10;

            public const string UnqualifiedBetToastInterval = "halloween.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "halloween.toasts.notMaxBet.interval";
            public const string BetToastsEnabled = "halloween.toasts.betToastsEnabled";
            public const string BeforeEndToastSeconds = "halloween.beforeEndToast.seconds";
            public const string UnrewardedSteps = "halloween.unrewardedSteps";
            public const string ShowTimer = "halloween.showTimer";
            public const string ShowWarningTooltipChallengeBeforeEnd = "halloween.showWarningTooltipChallengeBeforeEnd.seconds";
            public const string RegularDurationInSeconds = "halloween.indicator.regularDurationInSeconds";
            public const string MiniGameDurationInSeconds = "halloween.miniGameDurationInSeconds";
            public const string ChallengeDurationInSeconds = "halloween.indicator.challengeDurationInSeconds";
            public const string FirstWarningTooltipChallengeBeforeEnd = "halloween.firstWarningTooltipChallengeBeforeEnd";
            public const string SecondWarningTooltipChallengeBeforeEnd = "halloween.secondWarningTooltipChallengeBeforeEnd";

            public static class IndicatorStates
            {
                public const string Limit1 = "halloween.indicatorStates.limit1";
            }
            public static class Tutorial
            {
                public const string Enabled = "halloween.tutorial.enabled";
            }

        }

        public static class InAppActions
        {
            /// <summary>
            /// HalloweenFeature uses this value as the banner type that opens the HalloweenMap
            /// flow.
            /// </summary>
            public const string OpenHalloween = "open_halloween";
        }

        public static class StoredProperties
        {
            public const string LastChallengeFirstTooltipShown = "halloween.lastChallengeFirstTooltipShownV1";
            public const string LastChallengeHurryTooltipShown = "halloween.lastChallengeHurryTooltipShownV1";
            public const string LastCasperChallengeEndTooltipShown = "halloween.lastCasperChallengeEndTooltipShownV1";
            public const string LastChallengeEndTooltipShown = "halloween.lastChallengeEndTooltipShown";
            public const string KeepTrackTooltipShown = "halloween.keepTrackTooltipShown";
            public const string FirstWarningTooltipShown = "halloween.firstWarningTooltipShown";
            public const string SecondWarningTooltipShown = "halloween.secondWarningTooltipShown";
            public const string TutorialShown = "halloween_piggy.tutorialShown";
        }

        public static class SubTypes
        {
            public const string MysteryChip = "mystery_chip";
        }
    }
}
