// Needs: ProjectReference ../../013_SolrivexFeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.War;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The card battle's manager (WarFeature, which would register it, stays out): it takes its state from the game
    /// server through the war API service, and every slot spin brings it spades through the
    /// listener it registered with the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class WarSpadesTests
    {
        private static (WarManager manager, ISlotsApiListener spins) War(string serverState)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var api = new WarApiService(new PassThroughFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new Solrivex.Network.Api.EmptyDevelopmentToolsSservice(), PluginServer.Requests(serverState));
            var manager = new WarManager(new PluginProperties("features.war.enabled"), api, watchers, watchers, null,
                new NoFlows(), null, new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers));
            return (manager, watchers.Spins);
        }

        [Fact]
        public async Task ASpinThatWinsSpadesReportsOnlyTheSpadesAdded()
        {
            var (manager, spins) = War("{\"balance\":10,\"timeToEnd\":3600000}");
            await manager.Refresh();
            var added = new List<double>();
            manager.SpinProgressUpdate += added.Add;

            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object> { WarProgress = new WarProgressResponse { Balance = 14 } });
            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object> { WarProgress = new WarProgressResponse { Balance = 14 } });

            Assert.Equal(new List<double> { 4 }, added);
            Assert.Equal(14, manager.State.Balance);
            manager.Dispose();
        }

        [Fact]
        public async Task TheDeckCountsAsCollectedOnlyWithEveryCardOnce()
        {
            var suits = new[] { "hearts", "spades", "clubs", "diamonds" };
            var cards = new List<string>();
            foreach (var suit in suits)
                for (var rank = 2; rank <= 14; rank++)
                    cards.Add($"{{\"suite\":\"{suit}\",\"rank\":\"{rank}\"}}");
            // The last card is there twice instead of its neighbour, so 51 of 52 are held.
            var fiftyOne = new List<string>(cards);
            fiftyOne[50] = fiftyOne[51];

            var (full, _) = War("{\"timeToEnd\":3600000,\"cardsWon\":[" + string.Join(",", cards) + "]}");
            var (partial, _) = War("{\"timeToEnd\":3600000,\"cardsWon\":[" + string.Join(",", fiftyOne) + "]}");
            await full.Refresh();
            await partial.Refresh();

            Assert.True(full.AllCardsCollected());
            Assert.False(partial.AllCardsCollected());
            full.Dispose();
            partial.Dispose();
        }
    }
}
