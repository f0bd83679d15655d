/*
 * Gift type string constants in the same upper snake-case style as FeatureName.
 */
using System;

namespace Solrivex.Network.Api.Common.Dto
{
    public static class LevelMapGiftType
    {
        /// <summary>
        /// Many entries come as an _OPEN or _CURRENCY variant of one feature, such as G_WHEEL_OPEN
        /// and G_WHEEL_CURRENCY, and each is a distinct value to match.
        /// </summary>
        public const String ChallengeOpen = "CHALLENGE_OPEN";
        public const String CoinsPrize = "COINS_PRIZE";
        public const String ContestBooster = "CONTEST_BOOSTER";
        public const String ContestBoosterOpen = "CONTEST_BOOSTER_OPEN";
        public const String CrmCurrency = "CRM_CURRENCY";
        public const String CrmOpen = "CRM_OPEN";
        public const String GWheelCurrency = "G_WHEEL_CURRENCY";
        public const String GWheelOpen = "G_WHEEL_OPEN";
        public const String GabyGiftOpen = "GABY_GIFT_OPEN";
        public const String GiftsCalendarOpen = "GIFTS_CALENDAR_OPEN";
        public const String HeadLineCurrency = "HEAD_LINE_CURRENCY";
        public const String HeadLineOpen = "HEAD_LINE_OPEN";
        public const String OpenGames = "OPEN_GAMES";
        public const String PiggyBankOpen = "PIGGY_BANK_OPEN";
        public const String XpBooster = "XP_BOOSTER";
    }
}
