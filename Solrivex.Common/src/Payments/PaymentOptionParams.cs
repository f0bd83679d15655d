/*
 * Holds the string keys for buy-option parameters in one place, so every reader and writer of
 * these attributes uses the same spelling. The keys mix camelCase and snake_case, and they are
 * matched as exact strings, so copy a value as written and never retype it.
 */
namespace Solrivex.Common.Payments
{
    /// <summary>
    /// Parameters should be defined in one place for buy-options, to handle attributes.
    /// </summary>
    public static class PaymentOptionParams
    {
        public const string Count = "count";
        public const string Value = "value";
        public const string Multiplier = "multiplier";
        /// <summary>
        /// Duration, DurationMs and DurationS are three separate keys ("duration", "durationMs",
        /// "durationInSeconds"). A value stored under one is not found under another, so keep the
        /// key and the unit together.
        /// </summary>
        public const string Duration = "duration";
        public const string DurationMs = "durationMs";
        public const string DurationS = "durationInSeconds";
        public const string SubscriptionType = "subscription_type";
        public const string UseLocalCurrency = "use_local_currency";
        public const string Days = "days";
        public const string MachineId = "machine_id";
        public const string Round = "round";
        public const string Amount = "amount";
        public const string ChipType = "chip_type";
        /// <summary>
        /// The C# names carry an AlbumHl prefix, but the keys do not: "packsCount", "rank",
        /// "cardsCount" and "forceWild".
        /// </summary>
        public const string AlbumHlPacksCount = "packsCount";
        public const string AlbumHlCardRank = "rank";
        public const string AlbumHlCardsCount = "cardsCount";
        public const string AlbumHlForceWild = "forceWild";
        public const string Draws = "draws";
        public const string FarmCashAmount = "farmCash";
        public const string WordsBagsCount = "bagsCount";
        /// <summary>
        /// The key string "cannonballs" does not follow the constant name Pirates, so search by
        /// value when tracing where it is used.
        /// </summary>
        public const string Pirates = "cannonballs";
        public const string FreeSpinAmount = "freeSpinAmount";
        public const string Coins = "coins";
        public const string ContinuesPurchaseSalesMap = "salesMap";
        public const string CurrentPurchaseNumberForDiscount = "discountForPurchase";
    }
}
