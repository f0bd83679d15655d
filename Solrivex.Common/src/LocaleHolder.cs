/*
 * Stores the chosen locale as a single string in the main settings section named "locale".
 */
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;

namespace Solrivex.Common
{
    public class LocaleHolder : ILocaleHolder
    {
        private readonly ISettingsSection _settings;
        public const string LocaleKey = "localeKey";
        public const string LocaleSettings = "locale";

        public LocaleHolder(ISettingsManager settingsManager)
        {
            _settings = settingsManager.GetMainSection(LocaleSettings);
        }

        /// <summary>
        /// Lets callers tell a saved locale apart from the "en" fallback that GetCurrentLocale
        /// returns when nothing is stored.
        /// </summary>
        public bool HasStoredLocale => _settings.KeyExists(LocaleKey);

        public string GetCurrentLocale()
        {
            return _settings.GetSafe(LocaleKey, "en");
        }

        public void SaveCurrentLocale(string locale)
        {
            _settings.Set(LocaleKey, locale);
        }
    }
}
