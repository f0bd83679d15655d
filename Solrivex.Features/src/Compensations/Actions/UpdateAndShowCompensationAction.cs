/*
 * Flow action tagged "updateAndShowCompensation". Executing it starts InitCompensationsOperation
 * in the environment's context and awaits it, and it describes the action that follows as
 * "compensation".
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Compensations.Initialization;

namespace Solrivex.Features.Compensations.Actions
{
    [FlowAction("updateAndShowCompensation")]
    public class UpdateAndShowCompensationAction : IFlowAction, INextActionDescriptionProvider
    {
        public async Task Execute(IExecutionEnvironment environment)
        {
            await environment.Context.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("compensation");
        }
    }
}
