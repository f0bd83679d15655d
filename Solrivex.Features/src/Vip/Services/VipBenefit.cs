/*
 * Enumerates the VIP benefit kinds, each tagged with a snake_case Description string.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Features.Vip.Services
{
    public enum VipBenefit
    {
        [DescriptionAttribute("purchase_bonus")]
        PurchaseBonus,
        [DescriptionAttribute("daily_bonus")]
        DailyBonus,
        [DescriptionAttribute("gift")]
        Gift,
        [DescriptionAttribute("progressive_bonus")]
        ProgressiveBonus,
        /// <summary>
        /// The tag is "points", not derived from the member name LoyaltyPoints.
        /// </summary>
        [DescriptionAttribute("points")]
        LoyaltyPoints,
        [DescriptionAttribute("install_reward")]
        InstallReward,
        [DescriptionAttribute("prize_bonus")]
        PrizeBonus,
        /// <summary>
        /// The tag is "level_up_multiplier", which is longer than the member name LevelUp.
        /// </summary>
        [DescriptionAttribute("level_up_multiplier")]
        LevelUp,
        [DescriptionAttribute("special_events")]
        SpecialEvents,
        [DescriptionAttribute("chat_service")]
        ChatService,
        [DescriptionAttribute("personal_host")]
        PersonalHost,
        [DescriptionAttribute("weekly_specials")]
        WeeklySpecials,
        [DescriptionAttribute("slot_early_access")]
        SlotEarlyAccess
    }
}
