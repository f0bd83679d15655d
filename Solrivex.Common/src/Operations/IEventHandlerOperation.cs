/*
 * An operation that also handles OperationEvents asynchronously.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Operations
{
    public interface IEventHandlerOperation : IOperation
    {
        Task HandleEvent(OperationEvents evt);
    }
}
