/*
 * Persists the client events URL under the "url" key of the "ClientEventsUrl" section, in the
 * settings store named "Dev". The store is looked up once, in the constructor. Reads and writes
 * both go through a section editor that is disposed as soon as the call ends. GetUrl hands
 * defaultValue to the editor's GetSafe along with the key.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class EventsUrlStorage : IEventsUrlStorage
    {
        private const string StoreName = "Dev";
        private const string SectionName = "ClientEventsUrl";
        private const string KeyName = "url";

        private readonly Settings.ISettingsStore _store;

        public EventsUrlStorage(ISettingsManager settingsManager)
        {
            _store = settingsManager.GetSettingsStore(StoreName);
        }

        public string GetUrl(string defaultValue)
        {
            var section = _store.GetOrAddSection(SectionName);
            using (var editor = section.GetEditor())
            {
                return editor.GetSafe(KeyName, defaultValue);
            }
        }

        public void StoreUrl(string url)
        {
            var section = _store.GetOrAddSection(SectionName);
            using (var editor = section.GetEditor())
            {
                editor.Set(KeyName, url);
            }
        }
    }
}
