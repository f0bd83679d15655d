/*
 * Decides whether the rate-us prompt should appear for a trigger and records how the user
 * answered. NeedToRate checks the allowed trigger list, the feature flag, a limit on closes, the
 * login count, the user level and three reminder intervals. HandleTrigger runs the rate-us
 * operation when that check passes and stores the outcome, while WillBeTriggered only runs the
 * check. Answer dates and the close count live in the "rateus" settings section, with dates
 * written and parsed in the invariant culture.
 */
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Settings;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.RateUs.UI;
using Solrivex.Features.Triggers.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Flows;

namespace Solrivex.Features.RateUs.Services
{
    public class RateUsTriggerHandler : IPredictableTriggerHandler
    {
        private const string RateUsKey = "rateus";
        private const string LastOkKey = "lastOk";
        private const string LastCloseKey = "lastClose";
        private const string LastLaterKey = "lastLater";
        private const string CloseNumberKey = "closeNumber";
        private readonly ILoginCounterStore _loginNumberMeter;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IContextHolder _contextHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IStore _store;
        private readonly ISettingsSection _settingsSection;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RateUsTriggerhandler");

        public RateUsTriggerHandler(ILoginCounterStore loginNumberMeter,
                                    IUserInfoHolder userInfoHolder,
                                    IContextHolder contextHolder,
                                    IClientProperties clientProperties,
                                    ISettingsManager settingsManager,
                                    IStore store)
        {
            _loginNumberMeter = loginNumberMeter;
            _userInfoHolder = userInfoHolder;
            _contextHolder = contextHolder;
            _clientProperties = clientProperties;
            _store = store;
            _settingsSection = settingsManager.GetMainSection(RateUsKey);
        }

        private DateTime GetLastOk()
        {
            return GetDefaultDateFromSettings(LastOkKey);
        }

        private DateTime GetLastClose()
        {
            return GetDefaultDateFromSettings(LastCloseKey);
        }

        private DateTime GetLastLater()
        {
            return GetDefaultDateFromSettings(LastLaterKey);
        }

        /// <summary>
        /// A missing or unparsable date gives DateTime.MinValue, which makes the days since that
        /// answer huge, so that interval never blocks the prompt.
        /// </summary>
        private DateTime GetDefaultDateFromSettings(string key)
        {
            if (!_settingsSection.KeyExists(key))
                return DateTime.MinValue;
            DateTime d;
            if (DateTime.TryParse(_settingsSection.GetSafe(key, string.Empty), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// A missing or unparsable count reads as 0.
        /// </summary>
        private int GetCloseNumber()
        {
            if (!_settingsSection.KeyExists(CloseNumberKey))
                return 0;
            int d;
            if (Int32.TryParse(_settingsSection.GetSafe(CloseNumberKey, String.Empty), out d))
                return d;
            return 0;
        }

        private void ResetCloseNumber()
        {
            _settingsSection.Set(CloseNumberKey, 0);
        }

        private void IncCloseNumber()
        {
            var closeNumber = GetCloseNumber();
            _settingsSection.Set(CloseNumberKey, closeNumber + 1);
        }

        /// <summary>
        /// Fallback minimum level for the level property lookup in NeedToRate; UnlockMachines never
        /// reaches it from there, because it is mapped to LevelUp first.
        /// </summary>
        public int GetDefaultMinLevel(Trigger trigger)
        {
            switch (trigger)
            {
                case Trigger.BigWin:
                    return 3;
                case Trigger.LevelUp:
                    return 7;
                default:
                    return 8;
            }
        }

        public bool NeedToRate(Trigger trigger)
        {
            // Entries are trimmed, so "BigWin, LevelUp" still allows LevelUp; matching uses the
            // enum name with exact case.
            var allowedTriggers = _clientProperties.Get<string>("rateUs.triggers", "BigWin,LevelUp,UnlockMachines").Split(',').Select(s => s.Trim()).ToList();
            if (!allowedTriggers.Contains(trigger.ToString()))
                return false;
            // The allow-list check above uses the original trigger, but from here UnlockMachines
            // follows LevelUp's level rules, so its default minimum is 7.
            trigger = trigger == Trigger.UnlockMachines ? Trigger.LevelUp : trigger;

            if (!_clientProperties.Get("features.rateUs.enabled", false))
                return false;
            // With the default limit of 3, three stored closes or laters stop the prompt; in this
            // class only an OK answer resets the count.
            if (GetCloseNumber() >= _clientProperties.Get("rateUs.maxCloseNumber", 3))
                return false;

            var loginNumber = _loginNumberMeter.GetTotal();

            if (loginNumber < _clientProperties.Get("rateUs.minLoginNumber", 1))
                return false;

            // The user must reach the level from this lookup, which receives the trigger's
            // fallback level along with a per-trigger property name and "rateUs.minLevel".
            var minLevel = _clientProperties.GetBackTracking(GetDefaultMinLevel(trigger),
                Solrivex.Common.Services.Properties.RateUs.MinLevelByTrigger(trigger.ToString()), "rateUs.minLevel");

            if (_userInfoHolder.User.Level < minLevel)
                return false;

            var timeAfterClose = _clientProperties.Get("rateUs.timeToRemindAfterClose", 30);
            // The later interval defaults to the close interval, which is itself 30 days by
            // default.
            var timeAfterLater = _clientProperties.Get("rateUs.timeToRemindAfterLater", timeAfterClose);
            var timeAfterOk = _clientProperties.Get("rateUs.timeToRemindAfterRate", 30);

            // Each interval is counted in days from its own stored answer; with a 30-day close
            // interval, a close 10 days ago blocks the prompt for 20 more days.
            if ((DateTime.Now - GetLastOk()).TotalDays < timeAfterOk
                || (DateTime.Now - GetLastClose()).TotalDays < timeAfterClose
                || (DateTime.Now - GetLastLater()).TotalDays < timeAfterLater)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true once the check passes, even if showing the popup then throws, since the
        /// error is only logged. A canceled task or a Cancel result counts as a close, and Later
        /// counts as a later; both increment the close count and stamp their own date. Any other
        /// result resets the count, stamps the OK date and calls the store's OpenRateUs.
        /// </summary>
        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            var response = false;
            try
            {
                if (!NeedToRate(trigger))
                {
                    return false;
                }

                response = true;
                var result = await _contextHolder.RootContext.TryStartInEnvironment<RateUsOperation>(environment,trigger, false).ConfigureAwait(false);
                if (result.ResultTask.IsCanceled || result.ResultTask.Result == RateUsResult.Cancel)
                {
                    IncCloseNumber();
                    _settingsSection.Set(LastCloseKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                }
                else if (result.ResultTask.Result == RateUsResult.Later)
                {
                    IncCloseNumber();
                    _settingsSection.Set(LastLaterKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    ResetCloseNumber();
                    _settingsSection.Set(LastOkKey, DateTime.Now.ToString(CultureInfo.InvariantCulture));
                    _store.OpenRateUs();
                }
            }
            catch (Exception e)
            {
                Log.Error("Error during showin rate us popup", e);
            }
            return response;
        }

        /// <summary>
        /// Runs the same check without showing anything; an exception during the check is logged
        /// and gives false.
        /// </summary>
        public async Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            try
            {
                return NeedToRate(trigger);
            }
            catch (Exception e)
            {
                Log.Error("Error during check rate us popup conditions", e);
                return false;
            }
        }

    }
}
