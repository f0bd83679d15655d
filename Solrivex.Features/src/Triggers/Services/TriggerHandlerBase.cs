/*
 * Base for a single handler. A trigger is accepted only if three checks pass: the subclass reports
 * it enabled, the user's level reaches a configured minimum, and the trigger's counter matches
 * either a list or a min-plus-step rule read from client properties. HandleTrigger runs that same
 * check through WillBeTriggered and only then calls the subclass's HandleInner. Subclasses supply
 * IsEnabled, HandleInner and HandlerName, and may override the defaults and the counter source.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Triggers.Services
{
    public abstract class TriggerHandlerBase : IPredictableTriggerHandler
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;

        public TriggerHandlerBase(IUserInfoHolder userInfoHolder,
            IClientProperties clientProperties)
        {
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Forms part of the triggers.conditions.&lt;name&gt; property keys, so configured
        /// condition keys must use this exact name.
        /// </summary>
        public abstract string HandlerName { get; }

        public virtual Task<bool> WillBeTriggered(Trigger trigger,
            IDictionary<string,object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            // Subclasses may substitute another trigger here. The substituted one drives the
            // enabled check, the counter and the conditions, but HandleTrigger still passes the
            // original trigger to HandleInner.
            trigger = GetTriggerToHandle(trigger, triggerParams);

            if (!IsEnabled(trigger, triggerParams))
                return Task.FromResult(false);

            int counter = GetCounter(trigger, triggerParams);
            return Task.FromResult(CheckCounterConditions(trigger, counter));
        }

        protected virtual Trigger GetTriggerToHandle(Trigger trigger, IDictionary<string,object> triggerParams)
        {
            return trigger;
        }

        protected abstract bool IsEnabled(Trigger trigger,
            IDictionary<string, object> triggerParams);

        public async Task<bool> HandleTrigger(Trigger trigger,
            IDictionary<string,object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            // A false prediction stops here, so HandleInner runs only when the enabled, level and
            // counter checks all pass.
            if (!await WillBeTriggered(trigger, triggerParams, environment)) 
                return false;

            return await HandleInner(trigger, triggerParams, environment).ConfigureAwait(false);
        }

        protected abstract Task<bool> HandleInner(Trigger trigger,
            IDictionary<string,object> triggerParams,
            IExecutionEnvironment environment);
        
        private bool CheckCounterConditions(Trigger trigger, int counter)
        {
            // Builds the per-trigger keys and the handler-wide keys. Each setting below is looked
            // up with its built-in default, the per-trigger key and the handler-wide key.
            var condParams = TriggerConstants.ClientProperties.Conditions(HandlerName, trigger.GetDescription());
            var defParams = TriggerConstants.ClientProperties.DefaultConditions(HandlerName);

            var minLevel = _clientProperties.GetBackTracking(DefaultMinLevel, condParams.MinLevel, defParams.MinLevel);
            // A user below the configured minimum level fails before the counter is considered at
            // all.
            if (minLevel > _userInfoHolder.User.Level)
                return false;

            var list = _clientProperties.GetBackTracking(DefaultList(trigger), condParams.List, defParams.List);
            var min = _clientProperties.GetBackTracking(DefaultMin, condParams.Min, defParams.Min);
            var each = _clientProperties.GetBackTracking(DefaultEach, condParams.Each, defParams.Each);
            return TriggerHelper.CheckCondition(counter, list, min, each);
        }

        protected virtual string DefaultList(Trigger trigger) => "";
        protected virtual int DefaultMinLevel => 0;
        protected virtual int DefaultMin => 0;
        protected virtual int DefaultEach => 0;

        protected virtual int GetCounter(Trigger trigger, IDictionary<string, object> triggerParams)
        {
            // For these triggers the counter is the user's current level, so a list of "10,20"
            // fires at those levels regardless of any stored counts.
            if (trigger == Trigger.LevelUp || trigger == Trigger.LevelUpNotification || trigger == Trigger.UnlockMachines)
            { 
                return _userInfoHolder.User.Level;
            }
            var counter = (triggerParams != null && triggerParams.ContainsKey(TriggerConstants.Parameters.Counters))
                ? triggerParams[TriggerConstants.Parameters.Counters] as TriggerCounter
                : null;
            // A missing counters entry, or one that is not a TriggerCounter, gives -1. That value
            // fails the min/each rule whenever min is 0 or more, and passes only if -1 is in the
            // list.
            if (counter == null)
                return -1;

            return GetValueFromCounter(trigger, counter);
        }

        /// <summary>
        /// Defaults to the per-user count; subclasses can switch to another field such as the
        /// per-session count.
        /// </summary>
        protected virtual int GetValueFromCounter(Trigger trigger, TriggerCounter counter)
        {
            return counter.PerUser;
        }
    }
}
