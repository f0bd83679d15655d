/*
 * Decides whether a fired trigger should open the store's advanced rating prompt, and opens it if
 * so. HandleTrigger checks three client properties in turn: the trigger allow-list, the feature
 * flag and a minimum user level. It returns a completed task holding false at the first check that
 * fails, or true once OpenAdvancedRateUs has been called. Nothing is awaited, so all the work runs
 * synchronously on the caller's thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Triggers.Services;
using MetroLog;

namespace Solrivex.Features.RateUs.Services
{
    public class AdvancedRateUsTriggerHandler : ITriggerHandler
    {
        private readonly IClientProperties _clientProperties;
        private readonly IStore _store;
        private readonly IUserInfoHolder _userInfoHolder;

        public AdvancedRateUsTriggerHandler(IClientProperties clientProperties, IStore store,
            IUserInfoHolder userInfoHolder)
        {
            _clientProperties = clientProperties;
            _store = store;
            _userInfoHolder = userInfoHolder;
        }

        public Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            // The allow-list is a comma-separated property, and each entry is trimmed and compared
            // with the trigger's ToString name, so "BigWin, LevelUp" matches only BigWin and
            // LevelUp exactly.
            var triggers = _clientProperties.Get("rateUs.iosRating.triggers", "BigWin,LevelUp,ChallengeWin,ContestWin")
                .Split(',').Select(s => s.Trim()).ToList();
            if (!triggers.Contains(trigger.ToString()))
            {
                return Task.FromResult(false);
            }

            if (!_clientProperties.Get("features.rateUs.iosRating.enabled", false))
            {
                return Task.FromResult(false);
            }

            // With the default minimum of 1, a user at level 0 is rejected and a user at level 1
            // passes.
            var level = _clientProperties.Get("rateUs.iosRating.minLevel", 1);
            if (_userInfoHolder.User.Level < level)
            {
                return Task.FromResult(false);
            }

            Log.Info("Trying to do advanced IOS rate us");
            _store.OpenAdvancedRateUs();
            return Task.FromResult(true);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AdvancedRateUsTriggerHandler");
    }
}
