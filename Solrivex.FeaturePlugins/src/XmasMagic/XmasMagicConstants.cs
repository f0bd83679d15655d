/*
 * Shared names and counts for the XmasMagic feature, grouped into nested static classes for
 * actions, client property keys, in-app actions and stored property keys. Most keys are built by
 * const concatenation from FeatureName or ClientPropertyFeatureName, so editing one base string
 * renames every key built from it. Because they are const, the values are copied into assemblies
 * compiled against them, and those assemblies must be rebuilt after a change.
 */
namespace Solrivex.FeaturePlugins.XmasMagic
{
    public static class XmasMagicConstants
    {
        public const string CompensationFeatureName = "XMAS_MAGIC_HEADLINE";

        public const string FeatureName = "XmasMagic";

        public const string ClientPropertyFeatureName = "xmas_magic";

        /// <summary>
        /// A literal, not built from FeatureName, so it will not follow a change to that constant.
        /// </summary>
        public const string PiggyFeatureName = "XmasMagicPiggy";

        public const string PurchaseType = "xmas_magic_chips";

        public const string PurchasePiggyType = "xmas_magic_piggy_bank_break";

        public const int AfterPurchaseHandlerPriority = 10;

        public const string DownloadableBundleName = FeatureName; // "XmasMagic"

        /// <summary>
        /// With 3 maps, BagsCount is 3 + 1 = 4 and GiftsCount is 3 * 2 = 6; ItemsCount does not
        /// depend on it.
        /// </summary>
        public const int MapsCount = 3;

        public const int BagsCount = MapsCount + 1;

        public const int ItemsCount = 7;

        public const int GiftsCount = MapsCount * 2;

        public const string BagPointName = "station";

        /// <summary>
        /// Popup and Info join with a dot, as in "xmas_magic.popup", while EndPromotion joins with
        /// an underscore, as "xmas_magic_end_promotion".
        /// </summary>
        public static class Actions
        {
            public const string Popup = ClientPropertyFeatureName + ".popup";
            public const string EndPromotion = ClientPropertyFeatureName + "_end_promotion";
            public const string Info = ClientPropertyFeatureName + ".info";
        }

        /// <summary>
        /// Enabled and PiggyEnabled carry a "features." prefix, giving
        /// "features.xmas_magic.enabled" and "features.xmas_magic_piggy.enabled". The other keys
        /// start with the base name, e.g. "xmas_magic.showTimer".
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features." + ClientPropertyFeatureName + ".enabled";
            public const string PiggyEnabled = "features." + ClientPropertyFeatureName + "_piggy.enabled";

            /// <summary>
            /// Built from FeatureName instead, giving "XmasMagic.resourcePatchUrl".
            /// </summary>
            public const string PatchResourceUrl = FeatureName + ".resourcePatchUrl";
            public const string ShowTimer = ClientPropertyFeatureName + ".showTimer";            
            public const string BeforeEndToastSeconds = ClientPropertyFeatureName + ".beforeEndToast.seconds";
            public const string UnqualifiedBetToastInterval = ClientPropertyFeatureName + ".toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = ClientPropertyFeatureName + ".toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = ClientPropertyFeatureName + ".toasts.endingToast.secondsBeforeEnd";
            public const string BetToastsEnabled = ClientPropertyFeatureName + ".toasts.betToastsEnabled";
            public const string XEnvelopesAvailableMin = ClientPropertyFeatureName + ".toasts.xEnvelopesAvailable.min";
            public const string XEnvelopesAvailableInterval = ClientPropertyFeatureName + ".toasts.xEnvelopesAvailable.interval";
            public const string SequentialPacksCollectIntervalMs = ClientPropertyFeatureName + ".sequentialPacksCollectIntervalMs";
            public const string RegularDurationInSeconds = ClientPropertyFeatureName + ".indicator.regularDurationInSeconds";
            public const string ChallengeDurationInSeconds = ClientPropertyFeatureName + ".indicator.challengeDurationInSeconds";
            public const string FirstWarningTooltipChallengeBeforeEnd = ClientPropertyFeatureName + ".firstWarningTooltipChallengeBeforeEnd";
            public const string SecondWarningTooltipChallengeBeforeEnd = ClientPropertyFeatureName + ".secondWarningTooltipChallengeBeforeEnd";
            public const string RewardPopupDelayBeforeFlyingCoinsMilliseconds = ClientPropertyFeatureName + ".rewardPopupDelayBeforeFlyingCoinsMilliseconds";

            /// <summary>
            /// These also carry the "features." prefix. Enabled here is
            /// "features.xmas_magic.tutorial.enabled", a different key from
            /// ClientProperties.Enabled despite the shared member name.
            /// </summary>
            public static class Tutorial
            {
                public const string Enabled = "features." + ClientPropertyFeatureName + ".tutorial.enabled";

                public const string StepDuration = "features." + ClientPropertyFeatureName + ".tutorial.stepDuration";
            }
        }

        public static class InAppActions
        {
            /// <summary>
            /// Resolves to "open_xmas_magic", with the base name as a suffix.
            /// </summary>
            public const string OpenXmasMagic = "open_" + ClientPropertyFeatureName;
        }

        /// <summary>
        /// Each key is "xmas_magic." followed by a name, e.g. "xmas_magic.tutorialShown", so every
        /// key here changes along with ClientPropertyFeatureName.
        /// </summary>
        public static class StoredProperties
        {
            public const string TutorialShown = ClientPropertyFeatureName + ".tutorialShown";

            public const string PiggyTutorialShown = ClientPropertyFeatureName + ".piggyTutorialShown";
            public const string LastSpinTooltip = ClientPropertyFeatureName + ".lastSpinTooltip";                        
            public const string KeepTrackTooltipShown = ClientPropertyFeatureName + ".keepTrackTooltipShown";            
            public const string ChallengeEndTooltipShown = ClientPropertyFeatureName + ".challengeEndTooltipShown";
            public const string FirstChallengeWarningTooltipShown = ClientPropertyFeatureName + ".firstChallengeWarningTooltipShown";
            public const string SecondChallengeWarningTooltipShown = ClientPropertyFeatureName + ".secondChallengeWarningTooltipShown";
        }
    }
}
