/*
 * Holds the fixed strings that the mega bonus feature compares against or passes along: purchase
 * type codes, a currency code, flow and action names, parameter keys, booster state values and the
 * wheel sector kinds. Everything here is a compile-time constant or enum value, so the class has
 * no state and no call order. Changing a string changes what other code matches, not only a label.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonus
{
    public class MegaBonusConstants
    {
        /// <summary>
        /// Shares its "daily_" prefix with the flow and action names below, but it is a separate
        /// key.
        /// </summary>
        public const string Easter = "daily_easter";

        public const string FreeSpinsPurchaseType = "free_spins";
        public const string BuySlotFeaturePurchaseType = "buy_feature_fs";
        public const string BuySlotFreeSpinsFeaturePurchaseType = "machine_free_spins";
        public const string ExtraWinIndicatorType = "extra_win_indicator";
        public const string UsdType = "USD";

        public static class Flows
        {
            /// <summary>
            /// Holds the same text as Actions.MegaBonusCampaign, so a check on "daily_bonus" cannot
            /// tell this flow name from that action name by value alone.
            /// </summary>
            public const string MegaBonus = "daily_bonus";
        }

        public static class Actions
        {
            /// <summary>
            /// The plain mega bonus action uses the "_new" name, while the campaign action uses the
            /// bare "daily_bonus".
            /// </summary>
            public const string MegaBonus = "daily_bonus_new";
            public const string MegaBonusCampaign = "daily_bonus";
            public const string MegaBonusTutorial = "daily_bonus_tutorial";
        }
        
        public static class Params
        {
            /// <summary>
            /// These keys are dot-prefixed with "megabonus." so they stay apart from parameter keys
            /// used by other features.
            /// </summary>
            public const string WheelIndex = "megabonus.wheelIndex";
            public const string PaymentPage = "megabonus.gwheelsPaymentPage";
            public const string DontRefresh = "megabonus.dontRefresh";
        }

        public static class BoosterState
        {
            /// <summary>
            /// States are upper-case strings, so comparisons must match the exact case.
            /// </summary>
            public const string Enabled = "ENABLED";
            public const string Used = "USED";
            public const string Disabled = "DISABLED";
        }
        
        /// <summary>
        /// The Description attribute carries the upper-case text for each sector, so renaming a
        /// member keeps its text; the text, not the member name, must match the incoming string.
        /// </summary>
        public enum SectorTypes
        {
            [Description("default")]
            Default,
            
            [Description("MEGA_BONUS")]
            MegaBonus,

            [Description("ADVANCE")]
            Advance,
            
            [Description("XP_BOOSTER")]
            XpBooster,
            
            [Description("ADD_FREE_SPINS")]
            AddFreeSpins,
            
            [Description("CONTEST_BOOSTERS")]
            ContestBoosters
        }

        /// <summary>
        /// Also carries the "megabonus." prefix used by the Params keys above.
        /// </summary>
        public const string DisplayedInCampaign = "megabonus.displayed_in_campaign";
    }
}
