/*
 * Holds the string keys the personal offers feature shares. These cover flow action names, trigger
 * subtypes, parameter keys for extra purchase items, flow and parameter names, a scene type, and
 * offer type identifiers. Matching against these keys only works if the values stay identical to
 * those used by the data and the code that read them.
 */
namespace Solrivex.Features.PersonalOffers
{
    public class PoConstants
    {
        public const string FeatureName = "PersonalOffersFeature";

        public static class SubTypes
        {
            public static class LogPoTrigger
            {
                /// <summary>
                /// The trigger subtypes are get-only static properties, not const fields. They
                /// return the same literal on each call, but they cannot be used in switch case
                /// labels or attribute arguments.
                /// </summary>
                public static string OnLogin { get { return "on_login"; } }
                public static string OnClosePaymentPage { get { return "on_close_payment_page"; } }
                public static string OnCancelPurchase { get { return "on_cancel_purchase"; } }
                public static string OnNotEnoughCoins { get { return "on_not_enough_coins"; } }
                public static string BackToLobby { get { return "back_to_lobby"; } }
            }
        }

        public static class Actions
        {
            /// <summary>
            /// This has the same value as Flow.PersonalOffer, "personal_offer", so changing one
            /// without the other makes the two names differ.
            /// </summary>
            public const string PersonalOffer = "personal_offer";
            public const string LogPoTrigger = "LogPoTrigger";
            public const string NotifyActiveOffer = "NotifyActiveOffer";
            public const string RememberActiveOffer = "RememberActiveOffer";
            public const string IncrementLoginTrigger = "IncrementLoginTrigger";
            public const string DisplayActiveOffer = "DisplayActiveOffer";
            public const string RefreshOfferButton = "RefreshOfferButton";
        }

        public static class Extra
        {
            public static class XpBooster
            {
                public const string DurationMs = "durationMs";
                /// <summary>
                /// The key "count" is shared with ContestBooster.Count, so both booster kinds read
                /// the same parameter name.
                /// </summary>
                public const string Count = "count";
                public const string Multiplier = "multiplier";
            }
            public static class FreeSpins
            {
                public const string MachineId = "machine_id";
            }

            public static class ContestBooster
            {
                public const string Count = "count";
            }
        }

        public static class Flow
        {
            public const string PersonalOffer = "personal_offer";
        }

        public static class Params
        {
            public const string LogTriggerResult = "LogTriggerResult";
            public const string ShowInInbox = "show_in_inbox";
            /// <summary>
            /// InboxPersonalOfferControllerBase uses this key to pass the offer into
            /// handle_finish_purchase_flow.
            /// </summary>
            public const string PoDisplayResult = "po_display_result";
        }

        public static class SceneTypes
        {
            public const string BundleItem = "personalOffer.bundleItem";
        }

        public static class Types
        {
            public const string HighestBalance = "highest_balance_coins";
            public const string Coins = "coins";
            public const string CoinsAndExtra = "coins_and_extra";
            public const string Level100Coins = "level_100_plus_coins";
            public const string OpenHrrAccess = "open_hrr_access";
        }
    }
}
