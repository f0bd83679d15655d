/*
 * A unit of work with an operation context and an async Execute.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Operations
{
    public interface IOperation
    {
        IOperationContext Context { get; }
        Task Execute();
    }
}
