/*
 * Holds the fixed keys and numbers that the race feature shares with the host. These are flow
 * action names, feature, currency and bundle identifiers, client property keys, in-app action
 * names, stored property keys and the destination table. The feature class reads several of these
 * values. If one of them changes, every place that matches on the same text must change with it,
 * or lookups will silently stop matching.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.FantasticRace
{
    public static class FantasticRaceConstants
    {
        /// <summary>
        /// Names of flow actions. Popup is the flow action that the feature's banner configuration
        /// opens.
        /// </summary>
        public static class Actions
        {
            public const string Popup = "fantastic_race.popup";
            public const string EndPromotion = "fantastic_race_end_promotion";
            public const string Info = "fantastic_race.info";
        }

        /// <summary>
        /// CompensationFeatureName is the item name the feature excludes from default compensation.
        /// The feature class uses PurchaseType as its purchase currency, its purchase-update extra
        /// type and its scene-loader item key, so renaming it moves all three at once.
        /// </summary>
        public const string CompensationFeatureName = "FANTASTIC_RACE";
        public const string FeatureName = "FantasticRace";
        public const string ClientPropertyFeatureName = "fantastic_race";
        public const string PiggyFeatureName = "FantasticRacePiggy";
        public const string PurchaseType = "fantastic_race_chips";
        public const string PurchasePiggyType = "fantastic_race_piggy_bank_break";

        public const int AfterPurchaseHandlerPriority = 10;
        public const string DownloadableBundleName = "FantasticRace";
        /// <summary>
        /// ContinentsCount equals the number of entries in DestinationNames, which is five, so keep
        /// the two in step when adding or removing a continent.
        /// </summary>
        public const int ContinentsCount = 5;
        public const int StepsCount = 10;
        public static readonly Dictionary<Continent, string> DestinationNames = new Dictionary<Continent, string>
        {
            {Continent.Africa, "Great Sphinx of Giza"},
            {Continent.America, "Statue of Liberty"},
            {Continent.Asia, "Taj Mahal"},
            {Continent.Australia, "Kangaroo"},
            {Continent.Europe, "Big Ben"},
        };


        /// <summary>
        /// Keys looked up in client properties. The feature reads Enabled with a default of false,
        /// so the feature stays off when the key is absent.
        /// </summary>
        public static class ClientProperties
        {
            public const string Enabled = "features.fantastic_race.enabled";
            public const string PiggyEnabled = "features.fantastic_race_piggy.enabled";
            /// <summary>
            /// This is built by concatenation and resolves to "FantasticRace.resourcePatchUrl", so
            /// renaming FeatureName also renames this key.
            /// </summary>
            public const string PatchResourceUrl = FeatureName + ".resourcePatchUrl";
            public const string ShowTimer = "fantastic_race.showTimer";
            public const string BeforeEndToastSeconds = "fantastic_race.beforeEndToast.seconds";
            public const string UnqualifiedBetToastInterval = "fantastic_race.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "fantastic_race.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "fantastic_race.toasts.endingToast.secondsBeforeEnd";
            public const string BetToastsEnabled = "fantastic_race.toasts.betToastsEnabled";
            public const string XEnvelopesAvailableMin = "fantastic_race.toasts.xEnvelopesAvailable.min";
            public const string XEnvelopesAvailableInterval = "fantastic_race.toasts.xEnvelopesAvailable.interval";
            public const string SequentialPacksCollectIntervalMs = "fantastic_race.sequentialPacksCollectIntervalMs";
            public const string RegularDurationInSeconds = "fantastic_race.indicator.regularDurationInSeconds";
            public const string ChallengeDurationInSeconds = "fantastic_race.indicator.challengeDurationInSeconds";
            public const string WarningTooltipChallengeBeforeEnd = "fantastic_race.warningTooltipChallengeBeforeEnd";

            public static class Tutorial
            {
                public const string Enabled = "features.fantastic_race.tutorial.enabled";
                public const string StepDuration = "features.fantastic_race.tutorial.stepDuration";
            }
        }

        public static class InAppActions
        {
            public const string OpenFantasticRace = "open_fantastic_race";
        }

        /// <summary>
        /// Keys for values stored on the client, each prefixed with ClientPropertyFeatureName, so
        /// TutorialShown resolves to "fantastic_race.tutorialShown".
        /// </summary>
        public static class StoredProperties
        {
            public const string TutorialShown = ClientPropertyFeatureName + ".tutorialShown";
            public const string PiggyTutorialShown = ClientPropertyFeatureName + ".piggyTutorialShown";
            public const string LastSpinTooltip = ClientPropertyFeatureName + ".lastSpinTooltip";
            public const string ChallengeEndTooltipShown = ClientPropertyFeatureName + ".challengeEndTooltipShown";
            public const string ChallengeWarningTooltipShown = ClientPropertyFeatureName + ".challengeWarningTooltipShown";
        }
    }
}
