using System;
using System.Threading.Tasks;
using Solrivex.Common.TaskQueue;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The queue of popup jobs: a job of a type waits for the earlier jobs of that type.
    /// </summary>
    public class TaskQueueTests
    {
        /// <summary>
        /// A queued job that fails ends with its error, and the job queued after it still runs.
        /// </summary>
        [Fact]
        public async Task A_failed_job_ends_and_the_next_job_of_its_type_runs()
        {
            ITaskQueue queue = new TaskQueue(null);
            await queue.Add(() => Task.FromResult(1), TaskTypes.SlotPopup);

            var failed = queue.Add(() => Task.FromException<int>(new InvalidOperationException("popup failed")), TaskTypes.SlotPopup);
            var next = queue.Add(() => Task.FromResult(3), TaskTypes.SlotPopup);

            Assert.Same(next, await Task.WhenAny(next, Task.Delay(5000)));
            Assert.Equal(3, await next);
            await Assert.ThrowsAsync<InvalidOperationException>(() => failed);
        }
    }
}
