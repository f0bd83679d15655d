/*
 * Exercises three parts of the bonus engine. A random generator built from a round's configuration
 * draws a unique sequence. An ExecutionQueue keeps running calls after one of them fails.
 * MessageContext expands a placeholder that names several properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Components;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Execute;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using Xunit;

namespace Solrivex.Tests.MinigameEngine
{
    /// <summary>
    /// The bonus engine's rounds: their random picks as a round's configuration builds them, the
    /// queue that sends picks and runs messages, and the placeholders of a round's scripts.
    /// </summary>
    public class BonusEngineTests
    {
        [Fact]
        public async Task A_unique_sequence_over_a_template_with_repeated_prizes_keeps_drawing()
        {
            // The template repeats "100", so a unique sequence cannot rely on the template's
            // entries all being different.
            var generator = new RandomGeneratorComponent(new List<IResourceEntity>(), new RandomGeneratorConfiguration(new Dictionary<string, object>
            {
                ["Type"] = "RandomGenerator",
                ["Name"] = "prize",
                ["Template"] = new Dictionary<string, object> { ["Format"] = "100,100,500" },
                ["GeneratorType"] = "UniqueSequence",
                ["GeneratorMode"] = "Manual",
            }));
            var properties = new Dictionary<string, object>();

            // The draw runs on another task so that a draw that never ends fails the test after
            // one second instead of hanging it.
            var draw = Task.Run(() => generator.Next(properties, 6));

            Assert.Same(draw, await Task.WhenAny(draw, Task.Delay(1000)));
            // The generator stores its picks under its name plus ".random", as a list of strings.
            var prizes = (List<string>)properties["prize.random"];
            Assert.Equal(6, prizes.Count);
            // Six picks from three template entries; no pick may equal the one right before it.
            Assert.DoesNotContain(prizes.Zip(prizes.Skip(1)), pair => pair.First == pair.Second);
        }

        [Fact]
        public async Task A_queued_call_after_one_that_failed_still_runs()
        {
            var second = new TaskCompletionSource<bool>();
            var queue = new ExecutionQueue<string>(async pick =>
            {
                // The yield makes each handler call finish asynchronously, so "first" fails after
                // Add has handed it over.
                await Task.Yield();
                if (pick == "first")
                    throw new InvalidOperationException("the reply could not be read");
                second.SetResult(true);
            }, CancellationToken.None);

            // Awaiting Add does not surface the handler's exception here; if it did, the test
            // would throw at this line.
            await queue.Add("first");
            await queue.Add("second");

            Assert.Same(second.Task, await Task.WhenAny(second.Task, Task.Delay(1000)));
        }

        [Fact]
        public void A_placeholder_whose_property_name_holds_a_list_gives_each_listed_property()
        {
            var message = new RoundMessage(RoundMessageType.Win, new Dictionary<string, object> { ["prize_a"] = "100", ["prize_b"] = "500" });

            // The bracket list expands to prize_a and prize_b, giving their values in the order
            // listed.
            var resolved = new MessageContext(message, new BonusContext()).Resolve("{prize_[a,b]}");

            Assert.Equal(new[] { "100", "500" }, resolved);
        }
    }
}
