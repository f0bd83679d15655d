/*
 * Exposes a thread's id, synchronization context and task scheduler, plus an AssignThread call.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Pulse;

public interface IThreadEnvironment
{
    public int ManagedThreadId { get; }

    public SynchronizationContext SynchronizationContext { get; }

    public TaskScheduler TaskScheduler { get; }

    void AssignThread();

}
