/*
 * Starts an operation of type TOperation with the given parameters in the current context when
 * there is one. With no environment or context, it starts the operation as a child operation of
 * the root context instead.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.Flows
{
    public static class ExecutionHelpers
    {
        public static Task<TOperation> TryStartInEnvironment<TOperation>(this IOperationContext rootContext, IExecutionEnvironment currentEnvironment, params object[] pars) where TOperation : IOperation
        {
            return TryStartInContext<TOperation>(rootContext, currentEnvironment?.Context, pars);
        }

        public static Task<TOperation> TryStartInContext<TOperation>(this IOperationContext rootContext, IOperationContext currentContext, params object[] pars) where TOperation : IOperation
        {
            if (currentContext == null)
            {
                return rootContext.StartChildOperation<TOperation>(pars);
            }
            return currentContext.StartOperation<TOperation>(pars);
        }
    }
}
