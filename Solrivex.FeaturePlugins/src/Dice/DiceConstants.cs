
/*
 * Holds the string and number constants for the Dice feature, grouped into nested static classes:
 * action names, client property keys, tooltip keys, in-app action names and stored property keys.
 * DiceFeature reads the purchase types, bundle name, server name, amount parameter and the Enabled
 * and PatchResourceUrl keys from here, so changing a value changes which purchases, resources and
 * settings the feature matches. All members are compile-time consts, so any assembly that
 * references them keeps the old value until it is rebuilt.
 */
namespace Solrivex.FeaturePlugins.Dice
{
    public class DiceConstants
    {
        public const string FeatureName = "Dice";
        /// <summary>
        /// DiceFeature treats both purchase types the same way: as currencies, purchase extra
        /// types, compensation currencies and scene loader item keys.
        /// </summary>
        public const string DicePurchaseType = "ice_dice_dice";
        public const string BoosterPurchaseType = "ice_dice_booster";
        public const string PurchaseEventName = "dice_purchase";
        public const string PurchasePrefix = "DICE_";
        public const string AmountParameterName = "dices";
        public const string ClientPropertyFeatureName = "dice";
        public const string ServerName = "DICE";
        public const string RollDicesMission = "RollNDices";
        public const string MoveTilesMission = "MoveNTiles";
        public const string DicesAddedParameter = "dicesAdded";
        public const string DownloadableBundleName = "Dice";

        public static class Actions
        {
            public const string Popup = "dice.popup";
            public const string EndPromotion = "dice_end_promotion";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.dice.enabled";
            /// <summary>
            /// This key does not use the "features.dice." prefix of its siblings; DiceFeature
            /// returns it as ResourcePatchClientProperty.
            /// </summary>
            public const string PatchResourceUrl = "Dice.resourcePatchUrl";
            public const string ShowTimer = "features.dice.showTimer";
            public const string MaxServerTimeWithoutSpinner = "features.dice.maxServerTimeWithoutSpinner.ms";
            public const string TimeBeforeBlinkingMinutes = "features.dice.timeBeforeBlinking.minutes";
            public const string ShowTimerIndicatorSeconds = "features.dice.showTimerIndicatorSeconds";
            public const string HideTimerIndicatorSeconds = "features.dice.hideTimerIndicatorSeconds";
            public const string SoonEndTooltipEndTime = "features.dice.soonEndTooltipEndTime";
            public const string MainPopupTooltipDurationMilliseconds = "features.dice.mainPopupTooltipDuration.ms";
            public const string IconPages = "features.dice.iconPages";
            public const string DurationAppearingPopupBeforeAutoCloseMilliseconds =
                "features.dice.durationAppearingPopupBeforeAutoClose.ms";

            public static class Tutorial
            {
                public const string Enabled = "features.dice.tutorial.enabled";
            }
        }

        public static class DiceTooltips
        {
            /// <summary>
            /// The only float here; all other members in these classes are strings.
            /// </summary>
            public const float TooltipDuration = 4000f;
            public const string BoosterActiveTooltip = "Dice.boosterActiveTooltip";
            public const string RaiseBetTooltip = "Dice.raiseBetTooltip";
            public const string StartTooltip = "Dice.startTooltip";
            public const string EndSoonTooltip = "Dice.endSoonTooltip";
        }

        public static class InAppActions
        {
            public const string OpenInapp = "open_dice";
        }

        public static class StoredProperties
        {
            public const string PreviousCampaignId = "dice.previousCampaignId";
            public const string CurrentTutorialStep = "dice.currentTutorialStep";
            public const string StartTooltipCampaignId = "dice.startTooltipCampaignId";
        }
    }
}
