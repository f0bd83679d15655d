/*
 * Exposes the root IOperationContext as a read-only property.
 */
using Solrivex.Common.Operations;
using Autofac;

namespace Solrivex.Features.Common
{
    public interface IContextHolder
    {
        IOperationContext RootContext { get; }

    }
}
