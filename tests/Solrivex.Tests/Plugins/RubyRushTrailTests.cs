// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.RubyRush;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The ruby trail as the feature registers it: the manager takes its state from the game
    /// server through the ruby rush API service, spins move the trail through the listener it
    /// registered with the slot API watcher, and rewards are collected step by step.
    /// </summary>
    [Collection("NetworkConfig")]
    public class RubyRushTrailTests
    {
        /// <summary>
        /// Three steps with goals 20, 40 and 60, and trail progress 10, below the first goal.
        /// </summary>
        private const string ServerState =
            "{\"steps\":[{\"idx\":0,\"goal\":20},{\"idx\":1,\"goal\":40},{\"idx\":2,\"goal\":60}],\"trailProgress\":10,\"timeToEnd\":3600000}";

        /// <summary>
        /// Also returns the server so a test can read the request bodies it received.
        /// </summary>
        private static (RubyRushManager manager, DiceWatchers watchers, PluginServer server) RubyRush(params string[] serverBodies)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var server = new PluginServer(serverBodies);
            var api = new RubyRushApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            var manager = new RubyRushManager(api, watchers, new PluginProperties("features.rubyRush.enabled"), new ReadyBundles(),
                new AppPauseResumeAwareTimer(watchers, watchers), new NoFlows(), watchers, new SignedInHolder());
            return (manager, watchers, server);
        }

        /// <summary>
        /// A spin response carrying only the ruby trail's progress.
        /// </summary>
        private static Task Spin(DiceWatchers watchers, long trailProgress) =>
            watchers.Spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                RubyRushProgress = new RubyRushProgress { TrailProgress = trailProgress }
            });

        [Fact]
        public async Task ASpinMovesTheTrailAtOnceButReportsItOnlyWhenTheSpinEnds()
        {
            var (manager, watchers, _) = RubyRush(ServerState);
            await manager.Refresh();
            var received = new List<long?>();
            manager.ProgressReceived += p => received.Add(p.TrailProgress);

            // The spin is bracketed by StartSpin and EndSpin. The held state takes the new
            // progress at once, but the report waits for EndSpin.
            manager.StartSpin();
            await Spin(watchers, 45);

            Assert.Equal(45, manager.State.TrailProgress);
            Assert.Empty(received);
            // 45 is past the goals 20 and 40 but below the last goal of 60.
            Assert.False(manager.AllStepsReached(manager.State));

            manager.EndSpin();
            // A second EndSpin must not report the same progress again: exactly one report of 45
            // is expected.
            manager.EndSpin();

            Assert.Equal(new long?[] { 45 }, received);
            manager.Dispose();
        }

        [Fact]
        public async Task ReachingTheLastGoalCompletesTheTrail()
        {
            var (manager, watchers, _) = RubyRush(ServerState);
            await manager.Refresh();

            // 60 equals the last goal. No StartSpin is called here, and the state still moves.
            await Spin(watchers, 60);

            Assert.True(manager.AllStepsReached(manager.State));
            manager.Dispose();
        }

        [Fact]
        public async Task CollectingARewardSendsTheStepAndTakesTheServersNewState()
        {
            // The second body answers the reward call: a gift token and a new state where step 0
            // is marked rewarded and progress is 25.
            var (manager, _, server) = RubyRush(ServerState,
                "{\"giftToken\":\"g-1\",\"state\":{\"steps\":[{\"idx\":0,\"goal\":20,\"freeRewarded\":true},{\"idx\":1,\"goal\":40},{\"idx\":2,\"goal\":60}],\"trailProgress\":25,\"timeToEnd\":3500000}}");
            await manager.Refresh();
            var updates = 0;
            manager.ProgressUpdate += () => updates++;

            var reward = await manager.CollectReward(0);

            Assert.Equal("g-1", reward.GiftToken);
            // The reward request names the step by its idx.
            Assert.Contains("\"idx\":0", server.Received[1]);
            Assert.True(manager.State.Steps[0].FreeRewarded);
            Assert.Equal(25, manager.State.TrailProgress);
            // Taking the new state raises exactly one progress update.
            Assert.Equal(1, updates);
            manager.Dispose();
        }
    }
}
