/*
 * A service provider that also carries an operation context.
 */
using Solrivex.Common.Operations;

namespace Solrivex.Common.Flows
{
    public interface IExecutionEnvironment : Common.Flows.IServiceProvider
    {
        IOperationContext Context { get; }
    }
}
