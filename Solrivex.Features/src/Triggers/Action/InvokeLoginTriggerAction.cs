/*
 * Flow action with no work of its own that hands the flow on to the invoke_trigger action for the
 * login trigger.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Triggers.Action
{
    [FlowAction(TriggerConstants.Actions.InvokeLoginTrigger)]
    public class InvokeLoginTriggerAction :IFlowAction, INextActionDescriptionProvider
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The next flow step is built from the invoke_trigger action name and Trigger.Login's
        /// description text.
        /// </summary>
        public FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription(TriggerConstants.Actions.InvokeTrigger, Trigger.Login.GetDescription());
        }
    }
}
