/*
 * Async hooks for before and after executing an object of any type.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;

namespace Solrivex.Common.ExecutionWrappers
{
    public interface IExecutionWrapper
    {
        Task BeforeExecution(object executable);
        Task AfterExecution(object executable);
    }
}
