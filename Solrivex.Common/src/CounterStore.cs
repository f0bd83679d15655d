/*
 * Per-user integer counters kept in one settings section, with the store and section names
 * supplied by a subclass. Increment and GetCounter treat a user with no entry as 0, and GetTotal
 * adds up the counters of every user in the section.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using System.Linq;

namespace Solrivex.Common
{
    public abstract class CounterStore : ICounterStore
    {
        private readonly string _numberSection;
        private readonly ISettingsStore _store;

        protected CounterStore(ISettingsManager settingsManager, string storeName, string sectionName)
        {
            _store = settingsManager.GetSettingsStore(storeName);
            _numberSection = sectionName;
        }

        /// <summary>
        /// Read-increment-write with a fallback of 0, so a new user goes from 0 to 1.
        /// </summary>
        public void Increment(string userId)
        {
            var section = _store.GetOrAddSection(_numberSection);
            using (var editor = section.GetEditor())
            {
                var spinNumber = editor.KeyExists(userId)
                    ? editor.GetSafe(userId, 0)
                    : 0;
                spinNumber++;
                editor.Set(userId, spinNumber);
            }
        }

        public int GetCounter(string userId)
        {
            var section = _store.GetOrAddSection(_numberSection);
            using (var editor = section.GetEditor())
            {
                var spinNumber = editor.KeyExists(userId)
                    ? editor.GetSafe(userId, 0)
                    : 0;
                return spinNumber;
            }
        }

        /// <summary>
        /// Sums every key's counter in the section; e.g. users holding 2 and 3 give 5, and an empty
        /// section gives 0.
        /// </summary>
        public int GetTotal()
        {
            var section = _store.GetOrAddSection(_numberSection);
            using (var editor = section.GetEditor())
            {
                return editor
                    .ListKeys()
                    .Sum(key => editor.GetSafe(key, 0));
            }
        }
    }
}
