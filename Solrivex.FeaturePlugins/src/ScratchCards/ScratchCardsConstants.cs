/*
 * Holds the string keys and fixed values the scratch cards feature uses, grouped by where they are
 * read: client properties, stored properties, in-app actions, flow actions and tooltip types.
 * ScratchCardsFeature reads several of them to name the feature, its bundle and its purchase
 * currency.
 */
namespace Solrivex.FeaturePlugins.ScratchCards
{
    public class ScratchCardsConstants
    {
        /// <summary>
        /// Returned as the feature's Name, which RefreshConfig in ScratchCardsFeature also uses as
        /// the refresh target name.
        /// </summary>
        public const string FeatureName = "ScratchCards";
        /// <summary>
        /// Serves as the purchase currency, as the item-type key of the default scene loader, and
        /// as the currency and extra type in the compensation and purchase update configs;
        /// PaymentOptionType holds the same string.
        /// </summary>
        public const string PurchaseType = "scratch_cards_cocktails";
        public const string PurchaseEventName = "scratch_cards_purchase";
        public const string PurchasePrefix = "SCRATCH_CARDS_";

        public const string ServerName = "SCRATCH_CARDS";
        public const string PaymentOptionType = "scratch_cards_cocktails";
        public const string CollectibleSource = "scratch_cards";
        /// <summary>
        /// Set to CollectibleSource, so both constants have the value "scratch_cards".
        /// </summary>
        public const string ClientPropertyFeatureName = CollectibleSource;
        /// <summary>
        /// ScratchCardsFeature reports this name as the compensation item excluded from the
        /// default.
        /// </summary>
        public const string BonusTypeName = "scratch_cards_reward";
        public const int CardsCount = 4;
        public const int RoundCellsCount = 9;
        public const int MaxPayTableItemsCount = 3;
        /// <summary>
        /// Names the downloadable bundle whose readiness IsResourcesReady checks; PatchResourceUrl
        /// below is built from it, giving "ScratchCards.resourcePatchUrl".
        /// </summary>
        public const string DownloadableBundleName = "ScratchCards";

        public static class ClientProperties
        {
            /// <summary>
            /// IsEnabled reads this key with a default of false, so the feature is off when the
            /// property is absent.
            /// </summary>
            public const string Enabled = "features.scratch_cards.enabled";
            public const string PatchResourceUrl = DownloadableBundleName + ".resourcePatchUrl";
            /// <summary>
            /// The same key as Tutorial.Enabled, so both constants read one setting.
            /// </summary>
            public const string TutorialEnabled = "features.scratch_cards.tutorial.enabled";

            public const string ShowTimer = "scratch_cards.showTimer";
            public const string UnqualifiedBetToastInterval = "scratchCards.toasts.unqualifiedBet.interval";
            public const string NotMaxBetToastInterval = "scratchCards.toasts.notMaxBet.interval";
            public const string IconPages = "scratchCards.iconPages";
            public const string CustomScene = "scratchCards.customScene";

            public const string MaxServerTimeWithoutSpinner = "features.scratch_cards.maxServerTimeWithoutSpinner.ms";
            public const string BetToastsEnabled = "scratch_cards.toasts.betToastsEnabled";

            public const string XCocktailsAvailableMin = "scratch_cards.toasts.xEnvelopesAvailable.min";
            public const string XCocktailsAvailableInterval = "scratch_cards.toasts.xEnvelopesAvailable.interval";

            //scratch & tooltips properties
            public const string ProgressDuration = "scratch_cards.progressDuration.ms";
            public const string TimerDuration = "scratch_cards.timerDuration.ms";
            public const string TooltipDuration = "scratch_cards.tooltipDuration.ms";

            public static class Tutorial
            {
                public const string Enabled = "features.scratch_cards.tutorial.enabled";
                public const string StepDuration = "features.scratch_cards.tutorial.stepDuration";
            }
        }

        public static class InAppActions
        {
            /// <summary>
            /// Used as the banner type in ScratchCardsFeature, where it is paired with the
            /// HeadlineMap flow description.
            /// </summary>
            public const string OpenInapp = "open_scratch_cards";
        }
        
        public static class StoredProperties
        {
            public const string TutorialShown = "scratch_cards.tutorialShown";
            public const string TooltipSpinUpShown = "scratch_cards.tooltipSpinUpShown";
        }

        //utilized in the flow actions
        public static class Actions
        {
            /// <summary>
            /// The flow description the banner opens when its open action runs.
            /// </summary>
            public const string HeadlineMap = "scratchCards.popup";
            public const string EndPromotion = "scratchCards_end_promotion";
            public const string Info = "scratchCards.info";
            public const string ForceInit = "scratchCards.forceInit";
        }

        public static class TooltipTypes
        {
            public const string Scratch = "scratch_cards_tooltip_scratch";
            public const string RaiseBet = "scratch_cards_tooltip_raise_bet";
            public const string SpinUp = "scratch_cards_tooltip_spin_up";
            public const string Tropical = "scratch_cards_tooltip_tropical";
        }
    }
}
