/*
 * Counts trigger occurrences in two scopes. The session count lives in an in-memory dictionary;
 * the user count is stored in a settings section named "TC" plus the user id, with one key per
 * enum value name. Increment raises the session count, then the stored user count, and returns
 * both as a TriggerCounter; Get reads both without raising them. All access runs under one lock.
 * If storage throws, the user's section is removed and the session count stands in for the user
 * count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Features.PersonalOffers.Services
{
    /// <summary>
    /// Its values cannot be set from outside; Incremented returns a new instance with both counts
    /// plus one and leaves the original unchanged.
    /// </summary>
    public class TriggerCounter
    {
        public TriggerCounter(int perSession, int perUser)
        {
            PerSession = perSession;
            PerUser = perUser;
        }

        public int PerSession { get; private set; }

        public int PerUser { get; private set; }

        public TriggerCounter Incremented()
        {
            return new TriggerCounter(PerSession + 1, PerUser + 1);
        }
    }

    public class TriggerCounters<TTrigger>
        where TTrigger : struct, IComparable, IFormattable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TriggerCounters");

        private const string TriggerCountersSection = "TC";
        private readonly ISettingsStore _settingsStore;
        private readonly IAuthorizationHolder _authorizationHolder;

        private IDictionary<TTrigger, int> _sessionCounters;
        private readonly object _syncLock = new object();

        public TriggerCounters(ISettingsStore settingsStore, IAuthorizationHolder authorizationHolder)
        {
            _settingsStore = settingsStore;
            _authorizationHolder = authorizationHolder;

            ResetSession();
        }

        public void ResetSession()
        {
            lock (_syncLock)
            {
                // Every enum value starts at 0, so the dictionary indexers in Increment and Get
                // never miss. Only session counts are reset; stored user counts are kept.
                _sessionCounters = Enum.GetValues(typeof(TTrigger)).Cast<TTrigger>().ToDictionary(type => type, type => 0);
            }
        }

        public TriggerCounter Increment(TTrigger type)
        {
            lock (_syncLock)
            {
                // A session count of 2 becomes 3, and that 3 is passed as the fallback for the
                // user count.
                var value = _sessionCounters[type] + 1;
                _sessionCounters[type] = value;

                int userCounter = IncreaseUserCounterForTrigger(type, value);

                return new TriggerCounter(value, userCounter);
            }
        }

        public TriggerCounter Get(TTrigger type)
        {
            lock (_syncLock)
            {
                int value = _sessionCounters[type];

                int userCounter = GetUserCounterForTrigger(type, value);

                return new TriggerCounter(value, userCounter);
            }
        }

        private int GetUserCounterForTrigger(TTrigger type, int fallbackValue)
        {
            int result = fallbackValue;
            // The section is chosen by the current user id on each call, so each account keeps
            // separate counts.
            var sectionKey = TriggerCountersSection + _authorizationHolder.UserId;

            var section = _settingsStore.GetOrAddSection(sectionKey);

            try
            {
                using (var editor = section.GetEditor())
                {
                    var key = type.ToString();
                    if (editor.KeyExists(key))
                    {
                        string value = editor.Get(key);
                        int fromStorageValue;
                        // An unparsable stored value gives the session count but is left in
                        // storage as it is.
                        if (int.TryParse(value, out fromStorageValue))
                        {
                            result = fromStorageValue;
                        }
                        else
                        {
                            result = fallbackValue;
                        }
                    }
                    else
                    {
                        // A missing key is seeded with the session count, so even a read stores a
                        // value for a new user.
                        editor.Set(key, fallbackValue.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during updating trigger counters for personal offers", e);
                // Any storage error drops the whole section, erasing all of this user's trigger
                // counts, and the session count is returned.
                _settingsStore.RemoveSectionSafe(sectionKey);
            }

            return result;
        }

        private int IncreaseUserCounterForTrigger(TTrigger type, int fallbackValue)
        {
            int result = fallbackValue;
            var sectionKey = TriggerCountersSection + _authorizationHolder.UserId;

            var section = _settingsStore.GetOrAddSection(sectionKey);

            try
            {
                using (var editor = section.GetEditor())
                {
                    var key = type.ToString();
                    if (editor.KeyExists(key))
                    {
                        string value = editor.Get(key);
                        int fromStorageValue;
                        if (int.TryParse(value, out fromStorageValue))
                        {
                            // A stored "7" becomes 8, which is written back and returned; the
                            // session count plays no part.
                            result = fromStorageValue + 1;
                            editor.Set(key, result.ToString());
                        }
                        else
                        {
                            // An unparsable value is overwritten with the session count: with "x"
                            // stored and a session count of 3, "3" is written and 3 returned.
                            editor.Set(key, fallbackValue.ToString());
                        }
                    }
                    else
                    {
                        // On first use the stored count equals the session count, so the user
                        // count starts from the current session's value.
                        editor.Set(key, fallbackValue.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during updating trigger counters for personal offers", e);
                _settingsStore.RemoveSectionSafe(sectionKey);
            }

            return result;
        }
    }
}
