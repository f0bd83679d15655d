/*
 * Flow action that bumps the stored counter for one trigger, which is named by the action
 * description's SubType. It only counts. Running the trigger's handlers is the job of
 * InvokeTriggerAction, which reads the counter but does not increment it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Triggers.Action
{
    [FlowAction(TriggerConstants.Actions.IncrementTriggerCounter)]
    public class IncrementTriggerCounterAction : IFlowAction
    {
        private readonly FlowActionDescription _description;
        private readonly UniversalTriggerCounter _triggerCounter;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(IncrementTriggerCounterAction));

        public IncrementTriggerCounterAction(
            FlowActionDescription description,
            UniversalTriggerCounter triggerCounter)
        {
            _description = description;
            _triggerCounter = triggerCounter;
        }

        public Task Execute(IExecutionEnvironment environment)
        {            
            // A missing SubType is logged and the action still completes normally, so the flow
            // does not fail and no counter changes.
            if (_description.SubType == null)
            {
                Log.Error("Trigger is not specified in action SubType");
                return Task.FromResult(true);
            }

            // SubType holds the trigger's description text, which is mapped back to the enum value
            // here.
            var trigger = _description.SubType.GetValueFromDescription<Trigger>();
            _triggerCounter.Increment(trigger);

            return Task.FromResult(true);
        }
    }
}
