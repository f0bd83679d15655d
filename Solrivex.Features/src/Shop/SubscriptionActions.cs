/*
 * Holds the string keys for subscription data: the completed status, the purchase item type, and
 * benefit keys for multipliers and free booster counts. It also defines the subscription tiers
 * with their Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Shop
{
    public static class SubscriptionConstants
    {
        public const string StatusCompleted = "completed";
        public const string PurchaseItemType = "subscription_type";
        public const string TreasureVaultIntervalMultiplier = "treasure_vault_booster_interval_multiplier";
        public const string ChallengesWinMultipler = "daily_challenges_win_multiplier";
        public const string DailyBonusSpinsCount = "daily_bonus_wheel_free_spins_count";
        public const string DailyBonusWheelWinMultiplier = "daily_bonus_wheel_win_multiplier";
        public const string PermanentXpBoosterType = "permanent_xp_booster_type";
        /// <summary>
        /// Extends PermanentXpBoosterType's key with ".multiplier", giving
        /// "permanent_xp_booster_type.multiplier".
        /// </summary>
        public const string PermanentXpBoosterMultiplier = "permanent_xp_booster_type.multiplier";
        public const string ContestBoostersCount = "free_contest_boosters_count";
        public const string XpBoostersCount = "free_xp_boosters_count";
        public const string XpBoosterType = "free_xp_boosters_type";
        public const string VipPointsMultiplier = "vip_points_multiplier";
        public const string LoyaltyCardMultiplier = "loyalty_card_multiplier";
    }

    /// <summary>
    /// Basic maps to "basic" and Prime to "prime".
    /// </summary>
    public enum SubscriptionType
    {
        [Description("basic")]
        Basic,
        [Description("prime")]
        Prime
    }
}
