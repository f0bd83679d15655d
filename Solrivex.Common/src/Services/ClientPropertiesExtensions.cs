/*
 * Extension methods over client properties. One returns the value of the first key present among
 * several, falling back to a default. The others test whether a machine ID appears in a
 * separator-delimited list stored under a fixed feature key.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;

namespace Solrivex.Common.Services
{
    public static class ClientPropertiesExtensions
    {
        /// <summary>
        /// Keys are checked in the order given, so earlier keys take precedence; with no keys, or
        /// none present, def is returned.
        /// </summary>
        public static T GetBackTracking<T>(this IClientProperties clientProperties, T def, params string[] propertyKeys)
        {
            foreach (var key in propertyKeys)
            {
                if (clientProperties.KeyExists(key))
                {
                    return clientProperties.Get<T>(key);
                }
            }
            return def;
        }

        private static bool ListContainsGame(this IClientProperties clientProperties,
            string key, string item, char separator = ';')
        {
            // Each entry is trimmed before an exact, case-sensitive comparison, so a stored "12;
            // 34" matches "34"; a missing key yields false.
            return clientProperties.KeyExists(key) &&
                   clientProperties.Get(key, "")
                   .Split(separator)
                   .Select(rawId => rawId.Trim())
                   .Any(trimmedId => trimmedId.Equals(item));
        }

        public static bool IsBuyFeatureEnabled(this IClientProperties clientProperties, string machineId)
        {
            return machineId != null && clientProperties.ListContainsGame("features.buyFeature.enabledPerSlot", machineId);
        }
        
        public static bool IsCustomBuyFeaturePopupsEnabled(this IClientProperties clientProperties, string machineId)
        {
            return machineId != null && clientProperties.ListContainsGame("features.buyFeature.enableCustomPopup", machineId);
        }
    }
}
