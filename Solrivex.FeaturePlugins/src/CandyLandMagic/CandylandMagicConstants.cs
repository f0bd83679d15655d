/*
 * Holds the fixed names, keys and sizes of the candyland magic feature: feature and purchase
 * identifiers, a handler priority, the bundle name, and the counts of maps, bags, items and gifts.
 * Nested groups hold actions, client setting keys, stored flag keys and in-app actions. All values
 * are const, so they are copied into calling code at compile time, and any change needs that code
 * to be rebuilt.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic
{
    public static class CandylandMagicConstants
    {
        /// <summary>
        /// The feature is named three ways: an upper-case compensation name, a PascalCase name and
        /// a snake_case client property name, and the three strings cannot be swapped for one
        /// another.
        /// </summary>
        public const string CompensationFeatureName = "CANDYLAND_MAGIC_HEADLINE";
        public const string FeatureName = "CandylandMagic";
        public const string ClientPropertyFeatureName = "candyland_magic";
        /// <summary>
        /// There are two purchase types, one for chips and one for the piggy bank break.
        /// </summary>
        public const string PurchaseType = "candy_land_magic_chips";
        public const string PurchasePiggyType = "candy_land_magic_piggy_bank_break";
        public const int AfterPurchaseHandlerPriority = 10;

        public const string DownloadableBundleName = "CandylandMagic";

        /// <summary>
        /// These are the sizes of the feature's fixed collections: 3 maps, 4 bags, 7 items and 6
        /// gifts. They are ints, like the count parameters of ICandylandMagicItemsCreator.
        /// </summary>
        public const int MapsCount = 3;
        public const int BagsCount = 4;
        public const int ItemsCount = 7;
        public const int GiftsCount = 6;

        public const string BagPointName = "station";

        public static class Actions
        {
            public const string Popup = "candyland_magic.popup";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.candyland_magic.enabled";
            public const string PiggyEnabled = "features.candyland_magic_piggy.enabled";
            public const string PatchResourceUrl = "CandylandMagic.resourcePatchUrl";
            public const string ShowTimer = "candyland_magic.showTimer";
            public const string UnqualifiedBetToastInterval = "candyland_magic.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "candyland_magic.toasts.notMaxBet.interval";
            public const string BetToastsEnabled = "candyland_magic.toasts.betToastsEnabled";
            public const string XEnvelopesAvailableMin = "candyland_magic.toasts.xEnvelopesAvailable.min";
            public const string XEnvelopesAvailableInterval = "candyland_magic.toasts.xEnvelopesAvailable.interval";
            /// <summary>
            /// The regular and challenge indicator durations are read from two separate keys, and
            /// both keys are named in seconds.
            /// </summary>
            public const string RegularDurationInSeconds = "candyland_magic.indicator.regularDurationInSeconds";
            
            public const string ChallengeDurationInSeconds = "candyland_magic.indicator.challengeDurationInSeconds";
            /// <summary>
            /// Each of these two warning keys has a matching stored flag,
            /// FirstChallengeWarningTooltipShown or SecondChallengeWarningTooltipShown.
            /// </summary>
            public const string FirstWarningTooltipChallengeBeforeEnd = "candyland_magic.firstWarningTooltipChallengeBeforeEnd";
            public const string SecondWarningTooltipChallengeBeforeEnd = "candyland_magic.secondWarningTooltipChallengeBeforeEnd";

            public const string RewardPopupDelayBeforeFlyingCoinsMilliseconds = "candyland_magic.rewardPopupDelayBeforeFlyingCoinsMilliseconds";

            /// <summary>
            /// Unlike most of the other client keys here, both tutorial keys start with
            /// features.candyland_magic.
            /// </summary>
            public static class Tutorial
            {
                public const string Enabled = "features.candyland_magic.tutorial.enabled";
                public const string StepDuration = "features.candyland_magic.tutorial.stepDuration";
            }
        }

        public static class StoredProperties
        {
            public const string TutorialShown = "candyland_magic.tutorialShown";
            public const string PiggyTutorialShown = "candyland_magic_piggy_bank.tutorialShown";
            public const string KeepTrackTooltipShown = "candyland_magic.keepTrackTooltipShown";
            public const string ChallengeEndTooltipShown = "candyland_magic.challengeEndTooltipShown";
            public const string FirstChallengeWarningTooltipShown = "candyland_magic.firstChallengeWarningTooltipShown";
            public const string SecondChallengeWarningTooltipShown = "candyland_magic.secondChallengeWarningTooltipShown";
        }

        public static class InAppActions
        {
            public const string OpenCandylandMagic = "open_candyland_magic";
        }
    }
}
