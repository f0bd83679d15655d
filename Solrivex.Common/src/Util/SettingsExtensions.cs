/*
 * Extension helpers over settings sections, stores and editors that wrap existence checks and
 * reads, so callers get a default or an existing section instead of an exception. GetSafe falls
 * back to the caller's default when a key is absent or unreadable.
 */
using System;
using Solrivex.Common.Settings;
using JetBrains.Annotations;

namespace Solrivex.Common.Util
{
    public static class SettingsExtensions
    {
        /// <summary>
        /// A missing key is a no-op; DeleteKey runs only when KeyExists reports the key.
        /// </summary>
        public static void DeleteKeyIfExist([NotNull] this ISettingsSection settings, [NotNull] string key)
        {
            if (settings.KeyExists(key))
            {
                settings.DeleteKey(key);
            }
        }

        /// <summary>
        /// Returns the newly added section when it was missing, otherwise the one from GetSection.
        /// </summary>
        [NotNull]
        public static ISettingsSection GetOrAddSection([NotNull] this ISettingsStore store, [NotNull] string sectionName)
        {
            try
            {
                if (!store.SectionExists(sectionName))
                    return store.AddSection(sectionName);
            }
            catch (InvalidOperationException)
            {
                // Ignored -- section was inserted between exist check and try to add
            }
            return store.GetSection(sectionName);
        }

        /// <summary>
        /// Returns def when the key is absent or reading it throws. In the second case the stored
        /// value is deleted, ignoring any failure of that delete, so once it is gone later reads
        /// also get def.
        /// </summary>
        public static T GetSafe<T>(this ISettingsSection section, string key, T def)
        {
            try
            {
                if (section.KeyExists(key))
                {
                    return section.Get<T>(key);
                }
            }
            catch (Exception) 
            {
                // invalid one, remove it
                try
                {
                    section.DeleteKey(key);
                }
                catch (Exception) { }
            }

            return def;
        }

        public static string GetSafe(this ISettingsSection section, string key, string def = "")
        {
            return section.GetSafe<string>(key, def);
        }

        /// <summary>
        /// Editor variant: any failure, including one in KeyExists, yields def and nothing is
        /// deleted.
        /// </summary>
        public static T GetSafe<T>(this ISectionEditor self, string key, T def = default)
        {
            try
            {
                return self.KeyExists(key) ? self.Get<T>(key) : def;
            }
            catch
            {
                return def;
            }
        }

        public static string GetSafe(this ISectionEditor section, string key, string def = "")
        {
            return section.GetSafe<string>(key, def);
        }
    } 
}
