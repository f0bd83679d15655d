/*
 * Pairs a task factory with the task creation options to use.
 */
using System.Threading.Tasks;

namespace Pulse;

public struct TaskFactoryAwaiterDescription
{
    public TaskFactory TaskFactory;

    public TaskCreationOptions Options;
}
