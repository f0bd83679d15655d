/*
 * Records a launch from a push notification as attribution: affiliate "Internal", campaign
 * "PushNotification", and the push type as tracker id.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Common
{
    public static class LaunchOptionsStoreEx
    {
        private static readonly IDictionary<string, string> NotificationTrackingIds = new Dictionary<string, string>
        {
            { "coins", "GiftCoins" }
        };

        public static void StoreFromNotification(this ILaunchOptionsStore store, string pushType)
        {
            // Known push types are renamed through the table, so "coins" is saved as "GiftCoins"
            // while any other type passes through unchanged.
            if (NotificationTrackingIds.ContainsKey(pushType))
            {
                pushType = NotificationTrackingIds[pushType];
            }

            store.TrySave("Internal", "PushNotification", pushType);
        }
    }
}
