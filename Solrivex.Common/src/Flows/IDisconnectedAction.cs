/*
 * Gives an action's task, which callers can await.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Flows
{
    public interface IDisconnectedAction
    {
        Task GetWaitTask();
    }
}
