/*
 * Flow action that runs the trigger handler for the trigger named in its description's SubType.
 * Before calling the injected ITriggerHandler, it puts the trigger's current stored counter into
 * the parameters under the counters key. The handler therefore sees the count, and this action
 * leaves the count unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Triggers.Action
{
    [FlowAction(TriggerConstants.Actions.InvokeTrigger)]
    public class InvokeTriggerAction : IFlowAction
    {
        private readonly FlowActionDescription _description;
        private readonly ITriggerHandler _triggerHandler;
        private readonly UniversalTriggerCounter _triggerCounters;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(InvokeTriggerAction));

        public InvokeTriggerAction(
            FlowActionDescription description,
            ITriggerHandler triggerHandler,
            UniversalTriggerCounter triggerCounters)
        {
            _description = description;
            _triggerHandler = triggerHandler;
            _triggerCounters = triggerCounters;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Without a SubType, the error is logged and the action ends without invoking any
            // handler.
            if (_description.SubType == null)
            {
                Log.Error("Trigger is not specified in action SubType");
                return;
            }

            var trigger = _description.SubType.GetValueFromDescription<Trigger>();

            var triggerParams = new Dictionary<string, object>();

            // Get reads the counter without incrementing it. Because the counters key is now
            // present, UniversalTriggerHandler (the ITriggerHandler that TriggersFeature
            // registers) skips its own increment step, so counting is left to
            // IncrementTriggerCounterAction.
            var triggerCounter = _triggerCounters.Get(trigger);
            triggerParams[TriggerConstants.Parameters.Counters] = triggerCounter;

            await _triggerHandler.HandleTrigger(trigger, triggerParams, environment).ConfigureAwait(false);
        }
    }
}
