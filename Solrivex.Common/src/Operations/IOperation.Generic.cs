/*
 * Adds a typed result to the base operation contract: a task to await for the value, and a method
 * that supplies that value.
 */
using System.Threading.Tasks;
using Pulse;

namespace Solrivex.Common.Operations
{
    public interface IOperation<TResult> : IOperation, IErrorSupportOperation, ICompletable
    {
        Task<TResult> ResultTask { get; }

        void Complete(TResult result);
    }
}
