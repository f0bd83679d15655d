/*
 * Decides whether a game trigger should open the social-connect popup, and in HandleTrigger starts
 * BeSocialOperation when it should. HandleTrigger and WillBeTriggered apply the same gate: the
 * session must be standalone and the trigger must be named in the fconnect.triggers property.
 * UnlockMachines is then handled as LevelUp, which is judged on the player's level. Every other
 * trigger is judged on a per-user counter passed in the trigger parameters. Thresholds come from
 * client properties read through GetBackTracking, with hard-coded defaults.
 */
using System;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.BeSocial.UI;
using Solrivex.Features.Common;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Social;
using MetroLog;

namespace Solrivex.Features.BeSocial.Services
{
    public class BeSocialTriggerHandler : IPredictableTriggerHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(BeSocialTriggerHandler));
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IContextHolder _contextHolder;

        public BeSocialTriggerHandler(IClientProperties clientProperties, 
            IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder,
            IContextHolder contextHolder)
        {
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _authorizationHolder = authorizationHolder;
            _contextHolder = contextHolder;
        }

        /// <summary>
        /// Returns false when any gate or condition fails, and true after the popup start has been
        /// awaited.
        /// </summary>
        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            Log.Debug("BeSocialTriggerHandler for {0}", trigger);
            if (!_authorizationHolder.IsStandAlone)
            {
                // Besocial is not wallet-based
                return false;
            }
            
            // The default list is the names of Login, LevelUp and UnlockMachines joined by commas,
            // used when fconnect.triggers is not set.
            var defaultTriggers = string.Join(",", new[] { Trigger.Login, Trigger.LevelUp, Trigger.UnlockMachines }.Select(t => t.ToString()));
            var triggers = _clientProperties.Get("fconnect.triggers", defaultTriggers); 
            if (!triggers.Contains(trigger.ToString()))
            {
                return false;
            }
            // Client property sample: "fconnect.triggers": "Login,BigWin,LevelUp,FreeSpins,ContestWin,ChallengeWin,LevelUpNotification,UnlockMachines" 
            trigger = trigger == Trigger.UnlockMachines ? Trigger.LevelUp : trigger;
            // UnlockMachines has to pass the list check under its own name. From here on it uses
            // LevelUp's conditions, and LevelUp's description when the operation starts.
            if (trigger == Trigger.LevelUp)
            {
                return await ProcessLevelUpTrigger(trigger, triggerParams, environment).ConfigureAwait(false);
            }
            return await ProcessSimpleTrigger(trigger, triggerParams, environment).ConfigureAwait(false);
        }
        
        /// <summary>
        /// Applies the same gates and conditions as HandleTrigger without starting anything, so its
        /// answer only holds while the two stay in step.
        /// </summary>
        public async Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            Log.Debug("BeSocialTriggerHandler for {0}. Check if will be triggered", trigger);
            if (!_authorizationHolder.IsStandAlone)
            {
                // Besocial is not wallet-based
                return false;
            }
            
            var defaultTriggers = string.Join(",", new[] { Trigger.Login, Trigger.LevelUp, Trigger.UnlockMachines }.Select(t => t.ToString()));
            var triggers = _clientProperties.Get("fconnect.triggers", defaultTriggers); 
            if (!triggers.Contains(trigger.ToString()))
            {
                return false;
            }
            // Client property sample: "fconnect.triggers": "Login,BigWin,LevelUp,FreeSpins,ContestWin,ChallengeWin,LevelUpNotification,UnlockMachines" 
            trigger = trigger == Trigger.UnlockMachines ? Trigger.LevelUp : trigger;
            if (trigger == Trigger.LevelUp)
            {
                return CheckLevelUpTriggerConditions(trigger);
            }
            return CheckSimpleTriggerConditions(trigger, triggerParams);
        }


        private async Task<bool> ProcessSimpleTrigger(Trigger trigger, IDictionary<string, object> triggerParams, IExecutionEnvironment environment)
        {
            // The conditions fail when triggerParams is null, because no counter can then be read,
            // so the ContainsKey call below never sees null.
            if (CheckSimpleTriggerConditions(trigger, triggerParams))
            {
                // The as cast yields null when the value is not a Func<ISharingManager, Task>, and
                // the operation then gets no sharing task.
                Func<ISharingManager, Task> sharingFunc = triggerParams.ContainsKey("sharingTask") ? triggerParams["sharingTask"] as Func<ISharingManager, Task> : null;
                await _contextHolder.RootContext.TryStartInEnvironment<BeSocialOperation>(environment, trigger.GetDescription(), sharingFunc).ConfigureAwait(false);
                return true;
            }
            return false;
        }

        private bool CheckSimpleTriggerConditions(Trigger trigger, IDictionary<string, object> triggerParams)
        {
            // Each threshold is read through GetBackTracking with a hard default first, then the
            // trigger's own key, then the shared default key. The minimum level defaults to 3, so
            // players below level 3 never qualify unless that is configured lower.
            var conditions = BeSocialConstants.ClientProperties.Conditions(trigger.ToString());
            var defaultConditions = BeSocialConstants.ClientProperties.DefaultConditions();
            var minLevel = _clientProperties.GetBackTracking(3, conditions.MinLevel, defaultConditions.MinLevel);
            if (minLevel > _userInfoHolder.User.Level) 
            {
                return false;
            }
            // list, min and each go to TriggerHelper.CheckCondition together with the counter
            // value. In this path min and each default to 0.
            var list = _clientProperties.GetBackTracking(DefaultList(trigger), conditions.List, defaultConditions.List);
            var min = _clientProperties.GetBackTracking(0, conditions.Min, defaultConditions.Min);
            var each = _clientProperties.GetBackTracking(0, conditions.Each, defaultConditions.Each);
            // Client properties samples:
            // Simple: "fconnect.bonusGame.min": "5",
            // Groups: "fconnect.2.list": "4,5,6,7,8"
            TriggerCounter triggerCounter = triggerParams != null && triggerParams.ContainsKey("counters") ? triggerParams["counters"] as TriggerCounter : null;
            // The counter must arrive as a TriggerCounter under the counters key; a missing or
            // differently typed value fails the check.
            if (triggerCounter == null)
            {
                return false;
            }
            return TriggerHelper.CheckCondition(triggerCounter.PerUser, list, min, each);
        }
        
        /// <summary>
        /// Only LevelUp has a non-empty default list, which is 3. Every other trigger, whether
        /// named in the switch or not, gets the empty string. LevelUp is routed to
        /// CheckLevelUpTriggerConditions, so the simple path never uses that case.
        /// </summary>
        private static string DefaultList(Trigger trigger)
        {
            switch (trigger)
            {
                case Trigger.BigWin:
                case Trigger.FreeSpins:
                case Trigger.ContestWin:
                case Trigger.ChallengeWin:
                    return "";
                case Trigger.LevelUp:
                    return "3";
                case Trigger.LevelUpNotification:
                    return "";
                case Trigger.UnlockMachines:
                    return "";
                case Trigger.BonusGame:
                    return "";
            }
            return "";
        }


        private async Task<bool> ProcessLevelUpTrigger(Trigger trigger, IDictionary<string, object> triggerParams, IExecutionEnvironment environment)
        {
            if (CheckLevelUpTriggerConditions(trigger))
            {
                // Here triggerParams may be null, because the level-up conditions never read it,
                // hence the explicit null check.
                Func<ISharingManager, Task> sharingFunc = triggerParams != null && triggerParams.ContainsKey("sharingTask") ? triggerParams["sharingTask"] as Func<ISharingManager, Task> : null;
                await _contextHolder.RootContext.TryStartInEnvironment<BeSocialOperation>(environment, trigger.GetDescription(), sharingFunc).ConfigureAwait(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The trigger is always LevelUp here, so the LevelUp property keys are read. The defaults
        /// are minimum level 3, list 3, min 3 and each 0, and the value checked is the player's
        /// level rather than a counter.
        /// </summary>
        private bool CheckLevelUpTriggerConditions(Trigger trigger)
        {
            var conditions = BeSocialConstants.ClientProperties.Conditions(trigger.ToString());
            var defaultConditions = BeSocialConstants.ClientProperties.DefaultConditions();
            var minLevel = _clientProperties.GetBackTracking(3, conditions.MinLevel, defaultConditions.MinLevel);
            if (minLevel > _userInfoHolder.User.Level) 
            {
                return false;
            }
            var list = _clientProperties.GetBackTracking("3", conditions.List, defaultConditions.List);
            var min = _clientProperties.GetBackTracking(3, conditions.Min, defaultConditions.Min);
            var each = _clientProperties.GetBackTracking(0, conditions.Each, defaultConditions.Each);
            // Client properties samples:
            // Simple: "fconnect.bonusGame.min": "5",
            // Groups: "fconnect.2.list": "4,5,6,7,8"
            var playerLevel = _userInfoHolder.User.Level;
            return TriggerHelper.CheckCondition(playerLevel, list, min, each);
        }
    }
}
