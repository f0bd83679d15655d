// Needs: ProjectReference ../../Solrivex.Network/Solrivex.Network.csproj
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api;
using Xunit;

namespace Solrivex.Tests.Network
{
    /// <summary>
    /// Requests configured as conflicting never run at the same time: the second waits until the
    /// first one's handle is disposed.
    /// </summary>
    public class RequestSynchronizerTests
    {
        /// <summary>
        /// Only the rest path varies; the base, the "plinko" service and POST are fixed.
        /// </summary>
        private static ServiceAddress Address(string restPath) => new ServiceAddress("https://x/", "plinko", restPath, "POST");

        [Fact]
        public async Task AConflictingRequestStartsOnlyAfterTheRunningOneEnds()
        {
            // The only conflict declared is between "drop" and "getCurrentState" of "plinko".
            var synchronizer = new RequestSynchronizer(new RequestSynchronizerConfig(new List<ConditionPair>
            {
                new ConditionPair(new ServiceAddressCondition("plinko", "drop"), new ServiceAddressCondition("plinko", "getCurrentState")),
            }));

            // The drop handle is kept undisposed, so the drop counts as still running.
            var drop = await synchronizer.StartExecutingRequest(Address("drop"));
            var state = synchronizer.StartExecutingRequest(Address("getCurrentState"));
            var other = synchronizer.StartExecutingRequest(Address("rewardRound"));

            // "rewardRound" is in no conflict pair, so its start is not held back.
            Assert.Same(other, await Task.WhenAny(other, Task.Delay(TimeSpan.FromSeconds(5))));
            // After 200 ms, getCurrentState is still waiting behind the running drop.
            Assert.NotSame(state, await Task.WhenAny(state, Task.Delay(200)));

            // Disposing the handle ends the drop and lets the waiting request start.
            drop.Dispose();

            Assert.Same(state, await Task.WhenAny(state, Task.Delay(TimeSpan.FromSeconds(5))));
            (await state).Dispose();
            (await other).Dispose();
        }
    }
}
