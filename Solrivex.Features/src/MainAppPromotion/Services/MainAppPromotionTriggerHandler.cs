/*
 * Decides on each trigger whether to show the main app promotion popup, and records how the user
 * answered. Counters and timestamps live in the "mainapppromotion" settings section: open-machine
 * count, spin count, close count and last visit and close times. Missing or unparsable values read
 * back as zero or DateTime.MinValue. HandleTrigger first runs NeedToPromote, which updates
 * counters, and then the close-history check. If both pass, it starts the popup operation. A
 * cancel raises the close count and stamps the close time; any other result resets the count,
 * stamps the visit time and opens a store page. The feature flag, trigger list and thresholds come
 * from client properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;
using Solrivex.Features.MainAppPromotion.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using MetroLog;
using Newtonsoft.Json;



namespace Solrivex.Features.MainAppPromotion.Services
{
    public class MainAppPromotionTriggerHandler : ITriggerHandler
    {
        private const string MainAppPromotionKey = "mainapppromotion";
        private const string OpenSlotMachineCountKey = "openSlotMachineCount";
        private const string SpinsCountKey = "spinsCount";
        private const string LastOkKey = "lastOk";
        private const string LastCloseKey = "lastClose";
        private const string CloseNumberKey = "closeNumber";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MainAppPromotionTriggerHandler");

        private readonly IContextHolder _contextHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IBrowser _browser;
        private readonly ISettingsSection _settingsSection;



        public MainAppPromotionTriggerHandler(IContextHolder contextHolder, IClientProperties clientProperties, ISettingsManager settingsManager, IBrowser browser)
        {
            _contextHolder = contextHolder;
            _clientProperties = clientProperties;
            _browser = browser;
            // All keys used below are stored in this one section.
            _settingsSection = settingsManager.GetMainSection(MainAppPromotionKey);
        }

        #region Settings

        private int GetSpinsCount()
        {
            return GetIntValue(SpinsCountKey);
        }
        private int GetOpenSlotMachineCount()
        {
            return GetIntValue(OpenSlotMachineCountKey);
        }

        private DateTime GetLastOk()
        {
            return GetDefaultDateFromSettings(LastOkKey);
        }

        private DateTime GetLastClose()
        {
            return GetDefaultDateFromSettings(LastCloseKey);
        }

        /// <summary>
        /// A missing key and unparsable text both give DateTime.MinValue, so a date never written
        /// counts as very long ago and never blocks a reminder.
        /// </summary>
        private DateTime GetDefaultDateFromSettings(string key)
        {
            if (!_settingsSection.KeyExists(key))
            {
                return DateTime.MinValue;
            }
            DateTime result;
            // Parsed with the invariant culture to match how HandleTrigger writes these times.
            if (DateTime.TryParse(_settingsSection.GetSafe(key, ""), CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// A missing key or non-integer text returns defaultValue, which is 0 unless given.
        /// </summary>
        private int GetIntValue(string key, int defaultValue = 0)
        {
            if (!_settingsSection.KeyExists(key))
            {
                return defaultValue;
            }
            int value;
            if (!int.TryParse(_settingsSection.GetSafe(key, ""), out value))
            {
                return defaultValue;
            }
            return value;
        }

        private int GetCloseNumber()
        {
            if (!_settingsSection.KeyExists(CloseNumberKey))
            {
                return 0;
            }
            int value;
            if (int.TryParse(_settingsSection.GetSafe(CloseNumberKey, ""), out value))
            {
                return value;
            }
            return 0;
        }


        private void ResetCloseNumber()
        {
            _settingsSection.Set(CloseNumberKey, 0);
        }

        private void ResetSpinsCount()
        {
            _settingsSection.Set(SpinsCountKey, 0);
        }

        /// <summary>
        /// Returns the new count; for example, a stored 4 is written back as 5 and 5 is returned.
        /// </summary>
        private int IncSpinsCount()
        {
            var current = GetSpinsCount();
            _settingsSection.Set(SpinsCountKey, current + 1);
            return current + 1;
        }

        private int IncOpenSlotMachineCount()
        {
            var current = GetOpenSlotMachineCount();
            _settingsSection.Set(OpenSlotMachineCountKey, current + 1);
            return current + 1;
        }
        #endregion

        private void IncCloseNumber()
        {
            var current = GetCloseNumber();
            _settingsSection.Set(CloseNumberKey, current + 1);
        }
        public bool NeedToPromote(Triggers.Services.Trigger trigger)
        {
            // The feature flag counts as enabled when the property is absent.
            if (!_clientProperties.Get("features.mainAppPromotion.enabled", true))
            {
                return false;
            }
            // Comma-separated Trigger names, trimmed and compared case-sensitively with
            // trigger.ToString(); the default enables OpenSlotMachine and Spin.
            var triggers = _clientProperties.Get("mainAppPromotion.triggers", "OpenSlotMachine,Spin").Split(',').Select(s => s.Trim()).ToList();

            if (!triggers.Contains(trigger.ToString()))
            {
                return false;
            }

            // Opening a machine restarts the spin count and raises the open count, which nothing
            // here resets. With the default minimum of 2, the first open returns false and every
            // later open returns true.
            if (trigger == Triggers.Services.Trigger.OpenSlotMachine)
            {
                ResetSpinsCount();
                var openSlotMachineCount = IncOpenSlotMachineCount();
                return openSlotMachineCount >= _clientProperties.Get("mainAppPromotion.minOpenSlotMachineNumber", 2);
            }
            if (trigger == Triggers.Services.Trigger.Spin)
            {
                var spinsCount = IncSpinsCount();
                var spinsAliquotMeasure = _clientProperties.Get("mainAppPromotion.spinsAliquotMeasure", 5);
                // Promotes when the spin count equals the measure times 2^0 through 2^9. With the
                // default of 5 that is spins 5, 10, 20, 40 and so on up to 2560; other counts
                // return false.
                return Enumerable.Range(0, 10).Select(i => spinsAliquotMeasure * Math.Pow(2, i)).Contains(spinsCount);
            }
            // Any other trigger named in the properties list still returns false.
            return false;
        }

        private bool CheckPopupCloseHistory()
        {
            // Once the close count reaches maxCloseNumber (default 3), this returns false. In this
            // class only a visit resets the count, and a visit needs the popup to be shown.
            if (GetCloseNumber() >= _clientProperties.Get("mainAppPromotion.maxCloseNumber", 3))
            {
                return false;
            }
            var daysHasToPassAfterClose = _clientProperties.Get("mainAppPromotion.timeToRemindAfterClose", 30);
            var daysHasToPassAfterVisit = _clientProperties.Get("mainAppPromotion.timeToRemindAfterVisit", 30);

            // Both waits, in days with a default of 30 each, must have passed. For example, a
            // close 10 days ago blocks until day 30 even if the last visit was long ago.
            if ((DateTime.Now - GetLastOk()).TotalDays < daysHasToPassAfterVisit || (DateTime.Now - GetLastClose()).TotalDays < daysHasToPassAfterClose)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Returns true whenever a prompt was due, even if showing it failed; errors are only
        /// logged. The close-history rule is checked after the trigger counters are updated.
        /// </summary>
        public async Task<bool> HandleTrigger(Triggers.Services.Trigger trigger, IDictionary<string, object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            bool response = false;
            try
            {
                // NeedToPromote runs first, so counters change even when the close-history check
                // then refuses.
                if (!NeedToPromote(trigger) || !CheckPopupCloseHistory())
                {
                    return false;
                }
                response = true;
                var result = await _contextHolder.RootContext.TryStartInEnvironment<MainAppPromotionOperation>(environment, trigger).ConfigureAwait(false);
                // A cancelled task counts as a close. If the task faulted, reading Result throws,
                // and the catch below logs it while true is still returned.
                if (result.ResultTask.IsCanceled || result.ResultTask.Result == MainAppPromotionResult.Cancel)
                {
                    // Raises the close count and stamps the close time that CheckPopupCloseHistory
                    // reads.
                    IncCloseNumber();
                    _settingsSection.Set(LastCloseKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    // Any result other than cancel, Visit included, resets the close count, stamps
                    // the visit time and opens the store link.
                    ResetCloseNumber();
                    _settingsSection.Set(LastOkKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    _browser.OpenPage("https://app.appsflyer.com/solrivex.android?pid=SnowQueenApp&c=MainBanner");
                }
                

            }
            catch (Exception e)
            {
                Log.Error("Error during showing main app promotion popup", e);
            }
            return response;
        }
    }
}
