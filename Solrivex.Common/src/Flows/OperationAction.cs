/*
 * A flow action that starts an operation of type T, with no parameters, in the environment's
 * context.
 */
using Solrivex.Common.Operations;
using System.Threading.Tasks;

namespace Solrivex.Common.Flows
{
    public class OperationAction<T> : IFlowAction where T : IOperation
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            return environment.Context.StartOperation<T>();
        }
    }
}
