/*
 * String keys for the Words feature, grouped by use: flow action names, prize type tags, the
 * in-app banner action, stored-property keys and client property names. Each value is a plain
 * string, so any caller that looks one up must use it exactly as written.
 */
namespace Solrivex.FeaturePlugins.Words
{
    public class WordsConstants
    {
        public const string FeatureName = "Words";
        /// <summary>
        /// PaymentOptionType and PurchaseType hold the same value. WordsFeature uses the first for
        /// purchase currency, compensation and purchase updates, and the second for the scene
        /// loader key, so changing one leaves the other untouched.
        /// </summary>
        public const string PaymentOptionType = "words_hl_bags";
        public const string PurchaseType = "words_hl_bags";
        public const string NameForQualifyingBet = "Words";
        public const string NameForQualifyingBetIndicator = "WordsIndicator";
        public const string AmountParameterName = "bagsCount";
        public const string DownloadableBundleName = "Words";

        public static class Actions
        {
            /// <summary>
            /// HeadlineMap is the flow that WordsFeature's banner configuration opens for the
            /// open_words banner type.
            /// </summary>
            public const string HeadlineMap = "words.popup";
            public const string EndPromotion = "words_end_promotion";
            public const string Info = "words.info";
        }
        public static class PrizeTypes
        {
            public const string Suite = "suite";
            public const string Bounty = "bounty";
            public const string Rank = "rank";
        }

        public static class InAppActions
        {
            public const string OpenInapp = "open_words";
        }
        public static class StoredProperties
        {
            public const string TutorialShown = "words.tutorialShown";
            public const string LastShownNewBoard = "words.lastShownNewBoard";
            public const string LastShownBoard = "words.lastShownBoard";
        }
        public static class ClientProperties
        {
            /// <summary>
            /// Read by WordsFeature.IsEnabled, which both the game and lobby panel registrations
            /// also call.
            /// </summary>
            public const string Enabled = "features.words.enabled";

            public const string TutorialEnabled = "features.words.tutorial.enabled";
            public const string TutorialStepDuration = "features.words.tutorial.stepDuration";
            public const string TutorialPopupDuration = "features.words.tutorial.popupDuration";

            /// <summary>
            /// These keys lack the features. prefix that Enabled and the tutorial keys carry, so
            /// keep each string exactly as written.
            /// </summary>
            public const string ShowTimer = "words.showTimer";
            public const string BeforeEndToastMinutes = "words.beforeEndToast.minutes";

            public const string UnqualifiedBetToastInterval = "words.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "words.toasts.notMaxBet.interval";
            public const string EndingToastSecondsBeforeEnd = "words.toasts.endingToast.secondsBeforeEnd";

            public const string FlashingTimerMinutes = "features.words.flashingTimerMinutes";
            public const string IconPages = "words.iconPages";
            public const string TerminalWordDuration = "features.words.terminalWordDuration";
        }
    }
}
