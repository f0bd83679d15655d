/*
 * Treat a stored client property as a user-scoped flag: SetValue saves "1", ResetValue saves null,
 * and HasValue is true for any non-empty string, not only "1".
 */
using System.Threading.Tasks;
using Solrivex.Common.Settings;

namespace Solrivex.Common.Services
{
    public static class IStoredPropertiesExtensions
    {
        public static bool HasValue(this IStoredProperties storedProperties, string key)
        {
            var value = storedProperties.GetClientProperty<string>(key);
            return !string.IsNullOrEmpty(value);
        }

        public static async Task SetValue(this IStoredProperties storedProperties, string key)
        {
            await storedProperties.SaveProperty(key, "1", BelongsTo.User);
        }

        public static async Task ResetValue(this IStoredProperties storedProperties, string key)
        {
            await storedProperties.SaveProperty(key, null, BelongsTo.User);
        }
    }
}
