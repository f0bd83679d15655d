/*
 * One flow step, executed asynchronously against an execution environment.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Flows
{
    public interface IFlowAction
    {
        Task Execute(IExecutionEnvironment environment);
    }
}
