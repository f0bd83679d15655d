/*
 * Dispatches a trigger to the handlers configured for it. Configured names are mapped to
 * TriggerAction entries collected from all features. Each handler type is resolved from the
 * Autofac scope and tried in configured order until one reports that it handled, or would handle,
 * the trigger. If the caller left out the counters entry, HandleTrigger increments the stored
 * counter, while WillBeTriggered only looks ahead. Pre-trigger handlers from features run on every
 * HandleTrigger call, before the main list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PersonalOffers.Services;
using MetroLog;

namespace Solrivex.Features.Triggers.Services
{
    public class UniversalTriggerHandler : IPredictableTriggerHandler
    {
        private readonly ITriggerConfiguration _config;
        private readonly ILifetimeScope _scope;
        private readonly IFeatureFactory _featureFactory;
        private readonly IFlowCoordinator _flowCoordinator;
        public const string TriggerStore = "TriggerCounters";
        private readonly UniversalTriggerCounter _triggerCounters;
        private readonly List<TriggerAction> _triggerActions;
        private readonly List<Type> _preTriggerActions;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(UniversalTriggerHandler));

        public UniversalTriggerHandler(
            ITriggerConfiguration config,
            UniversalTriggerCounter triggerCounters,   
            ILifetimeScope scope,
            IFeatureFactory featureFactory,
            IFlowCoordinator flowCoordinator)
        {
            _config = config;
            _scope = scope;
            _featureFactory = featureFactory;
            _flowCoordinator = flowCoordinator;
            _triggerCounters = triggerCounters;

            // Both lists are read once here, so features must already be known to the factory when
            // this handler is built; later changes are not seen.
            _preTriggerActions = _featureFactory.GetFeatures()
                .Where(f => f.PreTriggerActions != null)
                .SelectMany(f => f.PreTriggerActions)
                .ToList();

            _triggerActions = _featureFactory.GetFeatures()
                .Where(f => f.TriggerActions != null)
                .SelectMany(f => f.TriggerActions)
                .ToList();
        }

        /// <summary>
        /// Keeps configuration order. Names with no registered TriggerAction are dropped, and a
        /// duplicated name resolves to the first feature that registered it.
        /// </summary>
        private List<TriggerAction> GetTriggerActions(Trigger trigger)
        {
            var result = _config.GetActionsForTrigger(trigger)
                .Select(actName => _triggerActions.FirstOrDefault(act => act.Name == actName))
                .Where(act => act != null)
                .ToList();
            return result;
        }

        public async Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            // A caller's dictionary is modified in place, so the counters entry added below stays
            // in it after the call.
            triggerParams = triggerParams ?? new Dictionary<string, object>();
            if (!triggerParams.ContainsKey(TriggerConstants.Parameters.Counters))
            { 
                var counter = _triggerCounters.Get(trigger);
                // Stores the result of Incremented() on the current counter, rather than calling
                // Increment on the store as HandleTrigger does.
                triggerParams[TriggerConstants.Parameters.Counters] = counter.Incremented();
            }
            var actions = GetTriggerActions(trigger);

            foreach (var action in actions)
            {
                try
                {
                    // Types that do not implement IPredictableTriggerHandler count as not firing
                    // rather than failing. The first predictable handler that would fire ends the
                    // loop with true.
                    var handler = _scope.Resolve(action.ActionType) as IPredictableTriggerHandler;
                    if (handler != null && await handler.WillBeTriggered(trigger, triggerParams, environment).ConfigureAwait(false))
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Exception on trigger processing", e);

                    // Errors are logged and rethrown, so one failing handler stops the remaining
                    // ones from being checked.
                    throw;
                }                
            }

            return false;
        }

        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null,
            IExecutionEnvironment environment = null)
        {
            triggerParams = triggerParams ?? new Dictionary<string, object>();

            // The stored count is incremented only when the caller has not supplied counters.
            // Callers that pass counters, as InvokeTriggerAction does, leave the store unchanged.
            if (!triggerParams.ContainsKey(TriggerConstants.Parameters.Counters))
            {
                var triggerCounter = _triggerCounters.Increment(trigger);
                triggerParams[TriggerConstants.Parameters.Counters] = triggerCounter;
                Log.Debug($"Incremented counter for trigger {trigger}; Current value is PerUser={triggerCounter.PerUser}, PerSession={triggerCounter.PerSession}");
            }

            // Every pre-trigger handler runs, in feature order, with the same parameters. Their
            // results are ignored, and none of them can stop the main handlers. A type that does
            // not implement ITriggerHandler throws InvalidCastException here.
            foreach (var preTriggerAction in _preTriggerActions)
            {
                var handler = (ITriggerHandler) _scope.Resolve(preTriggerAction);
                await handler.HandleTrigger(trigger, triggerParams, environment).ConfigureAwait(false);
            }

            var actions = GetTriggerActions(trigger);

            foreach (var action in actions)
            {
                try
                {
                    var handler = (ITriggerHandler) _scope.Resolve(action.ActionType);
                    // The first handler returning true wins, and later ones are skipped. A cast
                    // failure or handler error is logged and rethrown.
                    if (await handler.HandleTrigger(trigger, triggerParams, environment).ConfigureAwait(false))
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Exception on trigger processing", e);

                    throw;
                }
            }

            // Returns false when no configured handler took the trigger, including when the list
            // is empty.
            return false;
        }
    }
}
