// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Plinko;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// A Plinko round as the service plays it against the game server: each drop collects the
    /// buckets the balls fell into, and once every bucket is collected the round's reward is due
    /// and the reward call brings the next round.
    /// </summary>
    [Collection("NetworkConfig")]
    public class PlinkoBucketsTests
    {
        [Fact]
        public async Task TheRoundRewardIsDueOnlyOnceEveryBucketIsCollected()
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var server = new PluginServer(
                "{\"buckets\":[{\"id\":0},{\"id\":1},{\"id\":2}],\"currentRound\":1,\"progress\":{\"ballsCount\":5},\"timeToCampaignEnd\":3600000}",
                "{\"bucketIndexes\":[0,2],\"progress\":{\"ballsCount\":4}}",
                "{\"bucketIndexes\":[1],\"progress\":{\"ballsCount\":3}}",
                "{\"state\":{\"buckets\":[{\"id\":0},{\"id\":1}],\"currentRound\":2,\"progress\":{\"ballsCount\":3},\"timeToCampaignEnd\":3500000}}");
            var api = new PlinkoApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            var service = new PlinkoService(api, watchers, new PluginProperties("features.plinko.enabled"), new ReadyBundles(),
                watchers, null, new AppPauseResumeAwareTimer(watchers, watchers), new NoFlows(), new SignedInHolder());
            await service.Refresh();

            await service.DropBalls(false);
            Assert.False(service.RewardNeeded());
            Assert.Equal(4, service.State.Progress.BallsCount);

            await service.DropBalls(false);
            Assert.True(service.RewardNeeded());

            await service.RewardRound();
            Assert.Equal(2, service.State.CurrentRound);
            Assert.False(service.RewardNeeded());
            service.Dispose();
        }
    }
}
