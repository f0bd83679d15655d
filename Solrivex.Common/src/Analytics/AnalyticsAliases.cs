namespace Solrivex.Common.Analytics
{
    /// <summary>
    /// Category, action and label names of the analytics events that services send.
    /// </summary>
    public static class AnalyticsAliases
    {
        public static class Gifts
        {
            public const string Category = "Gifts";

            public const string CollectGabyGift = "CollectGabyGift";
            public const string CollectLegacyGift = "CollectLegacyGift";
            public const string CollectCoins = "CollectCoins";
            public const string AskForGifts = "AskForGifts";

            public const string Succeed = "Succeed";
            public const string Failed = "Failed";
        }
    }
}
