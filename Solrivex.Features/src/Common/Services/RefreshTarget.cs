/*
 * Defines the string names of refresh targets. The same strings are the config names in
 * DataRefresherConfig, the keys of the RefreshRates tables and the last part of refreshRates
 * property keys. What matters is the string value, not the constant's name, and
 * DataRefresherConfig matches it with exact string equality, which is case-sensitive.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.Services
{
    public static class RefreshTarget
    {
        public const string UserInfo = "userInfo";
        public const string GameList = "gameList";
        public const string Gifts = "gifts";
        public const string InApp = "inapp";
        public const string Banners = "banner";
        public const string PersonalOffers = "po";
        public const string ProgressiveBonus = "progressive";
        public const string Compensations = "compensation";
        public const string ClientConfig = "clientConfig";
        /// <summary>
        /// DataRefresherConfig writes this value as a literal, so the two must stay equal.
        /// </summary>
        public const string Campaign = "campaign";
        public const string Challenge = "challenge";
        public const string Ads = "ads";
        public const string Subscriptions = "subscriptions";
        public const string DailyDraw = "dailyDraw";
        public const string Competition = "competition";
        public const string ShopGift = "shopGift";
        public const string TurboWin = "turboWin";
        public const string ChiliChase = "chiliChase";
        public const string ProgressionCrm = "ProgressionCrm";
        public const string PickACard = "pickACard";
        public const string XpBooster = "xpBooster";
        public const string CashInVegasHeadline = "cashInVegasHeadline";
        public const string WinterHeadline = "winterHeadline";
        public const string AlbumHeadline = "albumHeadline";
        public const string BuzzerBooster = "buzzerBooster";
        public const string LevelUpChallenge = "levelUpChallenge";
        public const string Valdaria = "valdaria";
        public const string HotReels = "hotReels";
        public const string Indicators = "indicators";
        /// <summary>
        /// Fallback name used in rate lookups rather than a real target; it is not included in All.
        /// </summary>
        public const string Default = "default";

        /// <summary>
        /// Lists 25 of the 30 defined names; Campaign, Ads, ShopGift, Indicators and Default are
        /// not in it.
        /// </summary>
        public static List<string> All = new List<string>
        {
            UserInfo,
            GameList,
            Gifts,
            InApp,
            Banners,
            PersonalOffers,
            Compensations,
            ClientConfig,
            ProgressiveBonus,
            Challenge,
            Subscriptions,
            DailyDraw,
            Competition,
            TurboWin,
            ChiliChase,
            ProgressionCrm,
            XpBooster,
            PickACard,
            CashInVegasHeadline,
            WinterHeadline,
            AlbumHeadline,
            BuzzerBooster,
            LevelUpChallenge,
            Valdaria,
            HotReels
        };
    }
}
