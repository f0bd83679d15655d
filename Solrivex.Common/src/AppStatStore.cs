/*
 * Keeps per-user app statistics in the "AppStat" settings store: a launch count, a spin count, two
 * install timestamps, a days-in-a-row count and several one-way flags. Each kind of value has its
 * own section, named by one of the constants below, and inside it each user's value is keyed by
 * the user id. Every method fetches or creates its section and opens an editor in a using block,
 * so the editor is disposed before the method returns. Only the two install-date setters catch
 * exceptions; they report them to the crash service and return normally.
 */
using System;
using Solrivex.Common.Settings;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Common
{
    public class AppStatStore
    {
        /// <summary>
        /// Obtained once in the constructor; every section below is created on demand inside this
        /// store.
        /// </summary>
        private readonly ISettingsStore _store;
        /// <summary>
        /// Used only by the install-date setters, to report a failure without rethrowing it.
        /// </summary>
        private readonly ISilentCrashService _crashService;
        /// <summary>
        /// Section names; each section holds one value per user id, so two statistics never share a
        /// section.
        /// </summary>
        private const string LaunchCounterKey = "LaunchCounter";
        private const string InstallDateKey = "InstallDate";
        private const string FirstInstallDateKey = "FirstInstallDate";
        private const string FconnectKey = "fconnect";
        private const string FirstDaySpinsKey = "FirstDaySpins";
        private const string DaysInARow = "DaysInARow";
        private const string OutOfCoinsEventSent = "OutOfCoinsEventSent";
        private const string FirstDaySpinsEventSent = "FirstDaySpinsEventSent";

        public AppStatStore(ISettingsManager settingsManager, ISilentCrashService crashService)
        {
            _store = settingsManager.GetSettingsStore("AppStat");
            _crashService = crashService;
        }

        /// <summary>
        /// Reads the current count, or 0 when the user has none yet, and writes it back plus one,
        /// so the first call stores 1 and the second stores 2.
        /// </summary>
        public void IncrementLaunch(string userId)
        {
            var section = _store.GetOrAddSection(LaunchCounterKey);
            using (var editor = section.GetEditor())
            {
                var launchCounter = editor.KeyExists(userId)
                    ? editor.Get<int>(userId)
                    : 0;
                launchCounter++;
                editor.Set(userId, launchCounter);
            }
        }

        /// <summary>
        /// Same read-increment-write as IncrementLaunch, but on the spin section, and it returns
        /// the new value, e.g. 1 after the first call for a user.
        /// </summary>
        public int IncrementSpins(string userId)
        {
            var section = _store.GetOrAddSection(FirstDaySpinsKey);
            using (var editor = section.GetEditor())
            {
                var spinNumber = editor.KeyExists(userId) ? editor.Get<int>(userId) : 0;
                spinNumber++;
                editor.Set(userId, spinNumber);
                return spinNumber;
            }
        }

        /// <summary>
        /// Returns 0 for a user with no stored count without reading any value.
        /// </summary>
        public int GetLaunchCounter(string userId)
        {
            var section = _store.GetOrAddSection(LaunchCounterKey);
            using (var editor = section.GetEditor())
            {
                return editor.KeyExists(userId)
                    ? editor.GetSafe(userId, 0)
                    : 0;
            }
        }

        /// <summary>
        /// Overwrites any earlier first-install timestamp for the user; a failure is reported to
        /// the crash service and swallowed, so the caller cannot tell whether the value was saved.
        /// </summary>
        public void SaveFirstInstallDate(string userId, long timestamp)
        {
            try
            {
                var section = _store.GetOrAddSection(FirstInstallDateKey);
                using (var editor = section.GetEditor())
                    editor.Set(userId, timestamp);
            }
            catch (Exception e)
            {
                _crashService.TrackException(e, false);
            }
        }

        /// <summary>
        /// Same write-and-swallow pattern as SaveFirstInstallDate, but in the separate install-date
        /// section, so the two timestamps are kept apart.
        /// </summary>
        public void SaveInstallDate(string userId, long timestamp)
        {
            try
            {
                var section = _store.GetOrAddSection(InstallDateKey);
                using (var editor = section.GetEditor())
                    editor.Set(userId, timestamp);
            }
            catch (Exception e)
            {
                _crashService.TrackException(e, false);
            }
        }

        /// <summary>
        /// Returns false with timestamp set to 0 when the user has no entry, so callers must check
        /// the result rather than treat 0 as a real time.
        /// </summary>
        public bool TryGetFirstInstallDate(string userId, out long timestamp)
        {
            var section = _store.GetOrAddSection(FirstInstallDateKey);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    timestamp = editor.GetSafe<long>(userId);
                    return true;
                }

                timestamp = 0;
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when nothing has been stored for the user; the value is whatever SetDaysInARow
        /// last wrote, since nothing in this class computes it.
        /// </summary>
        public int GetDaysInARow(string userId)
        {
            var section = _store.GetOrAddSection(DaysInARow);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    return editor.GetSafe<int>(userId);
                }
            }
            return 0;
        }

        /// <summary>
        /// Overwrites the stored count unconditionally; the caller decides when the count grows or
        /// resets.
        /// </summary>
        public void SetDaysInARow(string userId, int daysInARow)
        {
            var section = _store.GetOrAddSection(DaysInARow);
            using (var editor = section.GetEditor())
            {
                editor.Set(userId, daysInARow);
            }
        }

        /// <summary>
        /// Mirror of TryGetFirstInstallDate that reads the install-date section instead.
        /// </summary>
        public bool TryGetInstallDate(string userId, out long timestamp)
        {
            var section = _store.GetOrAddSection(InstallDateKey);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    timestamp = editor.GetSafe<long>(userId);
                    return true;
                }

                timestamp = 0;
                return false;
            }
        }

        /// <summary>
        /// False until LinkToFacebook has been called for this user.
        /// </summary>
        public bool IsLinkToFacebook(string userId)
        {
            var section = _store.GetOrAddSection(FconnectKey);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    return editor.GetSafe<bool>(userId);
                }
                return false;
            }
        }

        /// <summary>
        /// Only ever writes true; nothing in this class sets the flag back to false.
        /// </summary>
        public void LinkToFacebook(string userId)
        {
            var section = _store.GetOrAddSection(FconnectKey);
            using (var editor = section.GetEditor())
            {
                editor.Set(userId, true);
            }
        }

        /// <summary>
        /// False when the user has no entry; SetOutOfCoinsEventSent is the only writer in this
        /// class and it only writes true.
        /// </summary>
        public bool GetOutOfCoinsEventSent(string userId)
        {
            var section = _store.GetOrAddSection(OutOfCoinsEventSent);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    return editor.GetSafe<bool>(userId);
                }
                return false;
            }
        }

        public void SetOutOfCoinsEventSent(string userId)
        {
            var section = _store.GetOrAddSection(OutOfCoinsEventSent);
            using (var editor = section.GetEditor())
            {
                editor.Set(userId, true);
            }
        }

        /// <summary>
        /// Same one-way flag pattern as the out-of-coins flag, kept in its own section.
        /// </summary>
        public bool GetFirstDaySpinsEventSent(string userId)
        {
            var section = _store.GetOrAddSection(FirstDaySpinsEventSent);
            using (var editor = section.GetEditor())
            {
                if (editor.KeyExists(userId))
                {
                    return editor.GetSafe<bool>(userId);
                }
                return false;
            }
        }

        public void SetFirstDaySpinsEventSent(string userId)
        {
            var section = _store.GetOrAddSection(FirstDaySpinsEventSent);
            using (var editor = section.GetEditor())
            {
                editor.Set(userId, true);
            }
        }
    }
}
