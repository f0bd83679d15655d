/*
 * A flow action that does nothing and returns an already completed task.
 */
using System.Threading.Tasks;
using Solrivex.Common.Util;

namespace Solrivex.Common.Flows
{
    public class EmptyFlowAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return Task.FromResult(VoidType.Value);
        }
    }
}
