// Needs: ProjectReference ../../SolrivexShared/Solrivex.Shared.csproj (Solrivex.Network brings it too)
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;
using Xunit;

namespace Solrivex.Tests.Shared
{
    /// <summary>
    /// The rules that every API call chain rests on: the last Wrap runs outermost, and Try turns
    /// only its own exception type into an empty result.
    /// </summary>
    public class FuncExTests
    {
        [Fact]
        public async Task TheLastWrapRunsOutermostAndSeesWhatTheInnerOnesLetThrough()
        {
            var log = new List<string>();
            // Each layer logs on entry and logs when it catches, then rethrows. The exception
            // keeps moving outward, so every layer sees it.
            Func<string, Func<Func<Task<int>>, Task<int>>> layer = name => async inner =>
            {
                log.Add(name + " in");
                try
                {
                    return await inner();
                }
                catch (InvalidOperationException)
                {
                    log.Add(name + " caught");
                    throw;
                }
            };

            // The retry layer wraps the call first and the log layer wraps that. Log is outermost,
            // so it enters first and catches last, as the expected log order shows.
            var call = FuncEx.Make(() => Task.FromException<int>(new InvalidOperationException()))
                .Wrap(layer("retry"))
                .Wrap(layer("log"));

            await Assert.ThrowsAsync<InvalidOperationException>(() => call.Do());
            Assert.Equal(new[] { "log in", "retry in", "retry caught", "log caught" }, log);
        }

        [Fact]
        public async Task TryGivesAnEmptyResultForItsExceptionAndLetsOthersThrough()
        {
            var calls = 0;
            // Counts how often a failing call runs. The final assertion shows that each of the two
            // failing chains ran its function exactly once.
            Func<Exception, Task<string>> failWith = e => { calls++; return Task.FromException<string>(e); };

            // A TimeoutException matches the type Try is given, so it becomes an empty result:
            // HasValue is false and Value is null.
            var empty = await FuncEx.Make(() => failWith(new TimeoutException())).Try<string, TimeoutException>().Do();
            Assert.False(empty.HasValue);
            Assert.Null(empty.Value);

            await Assert.ThrowsAsync<ArgumentException>(() =>
                FuncEx.Make(() => failWith(new ArgumentException())).Try<string, TimeoutException>().Do());

            // The static forms FuncEx.Try and FuncEx.Do are used here. A successful result passes
            // through with HasValue set to true.
            var value = await FuncEx.Do(FuncEx.Try<string, TimeoutException>(FuncEx.Make(() => Task.FromResult("ok"))));
            Assert.True(value.HasValue);
            Assert.Equal("ok", value.Value);
            Assert.Equal(2, calls);
        }
    }
}
