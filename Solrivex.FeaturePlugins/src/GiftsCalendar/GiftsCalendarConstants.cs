/*
 * Gifts calendar names and keys: the feature name, a downloadable bundle name that differs from
 * it, one action id, and client property keys for enabling the feature and for triggering it on
 * level-up or on return to the lobby.
 */
namespace Solrivex.FeaturePlugins.GiftsCalendar
{
    public static class GiftsCalendarConstants
    {
        public const string FeatureName = "GiftsCalendar";
        public const string DownloadableBundleName = "DailyBonusCalendar";

        public static class Actions
        {
            public const string ShowGiftsCalendar = "daily_gift_calendar";
        }

        public static class ClientProperties
        {
            public const string Enabled = "features.giftsCalendar.enabled";
            public const string TriggerOnLevelUp = "giftsCalendar.triggerOnLevelUp";
            public const string TriggerOnBackToLobby = "giftsCalendar.triggerOnBackToLobby";
        }
    }
}
