/*
 * Holds the string keys for the CelebrateWithFriends feature, with its name at the top and the
 * keys split into ClientProperties and StoredClientProperties.
 */
namespace Solrivex.FeaturePlugins.CelebrateWithFriends {
    public static class CelebrateWithFriendsConstants {
        public const string FeatureName = "CelebrateWithFriends";

        /// <summary>
        /// Only Enabled starts with the features. prefix; the other four keys start directly with
        /// celebrateWithFriends., so each string must be copied exactly.
        /// </summary>
        public static class ClientProperties {
            public const string Enabled = "features.celebrateWithFriends.enabled";
            public const string GiftRefreshTimer = "celebrateWithFriends.giftRefreshTimer";
            public const string GroupInboxPerTriggerReceivedMessageCount = "celebrateWithFriends.groupInboxPerTriggerReceivedMessageCount";
            public const string MaxReceivedGiftTooltipsPerDay = "celebrateWithFriends.maxReceivedGiftTooltipsPerDay";
            public const string MaxSentGiftTooltipsPerDay = "celebrateWithFriends.maxSentGiftTooltipsPerDay";
        }

        /// <summary>
        /// Sent and received keys that sit beside the MaxSentGiftTooltipsPerDay and
        /// MaxReceivedGiftTooltipsPerDay limits above.
        /// </summary>
        public static class StoredClientProperties
        {
            public const string SentGiftNotificationsShown = "celebrateWithFriends.sentGiftNotificationsShown";
            public const string ReceivedGiftNotificationsShown = "celebrateWithFriends.receivedGiftNotificationsShown";
        }
    }
}
