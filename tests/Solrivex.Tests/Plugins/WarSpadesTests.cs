// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.War;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.FeaturePlugins.War.Slots;
using Solrivex.FeaturePlugins.War.UI;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.War;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The card battle's manager: it takes its state from the game server through the war API
    /// service, and every slot spin brings it spades through the listener it registered with the
    /// slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class WarSpadesTests
    {
        /// <summary>
        /// A manager on a server that answers every request with serverState. Two constructor slots
        /// are given null.
        /// </summary>
        private static (WarManager manager, ISlotsApiListener spins) War(string serverState)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var api = new WarApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new Solrivex.Network.Api.EmptyDevelopmentToolsSservice(), PluginServer.Requests(serverState));
            var manager = new WarManager(new PluginProperties("features.war.enabled"), api, watchers, watchers, null,
                new NoFlows(), null, new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers));
            return (manager, watchers.Spins);
        }

        /// <summary>
        /// The feature's inbox reward and the game's panel open the game screen and the panel,
        /// and the manager it registers plays a turn on the server's answer.
        /// </summary>
        [Fact]
        public async Task TheFeatureJoinsTheLobbyAndItsManagerPlaysATurn()
        {
            var feature = new WarFeature();

            // Clicking the inbox reward opens the game screen, and the game's composite child is
            // the panel controller.
            Assert.Equal(typeof(WarPopupOperation), feature.InboxRewardConfiguration.ClickOperationType);
            Assert.Equal(typeof(WarSlotPanelController), feature.GameCompositeChildConfig.Registration.ChildType);

            // The first body is the state from Refresh: balance 10 and turn cost 4. The second is
            // the turn's answer: one hand, a state balance of 6 (10 − 4) and a user balance of
            // 1500.
            var server = new PluginServer("{\"balance\":10,\"turnCost\":4,\"timeToEnd\":3600000}",
                "{\"hands\":[{\"userCard\":{\"suite\":\"hearts\",\"rank\":\"14\"},\"houseCard\":{\"suite\":\"clubs\",\"rank\":\"2\"}," +
                "\"cardsWon\":[{\"suite\":\"clubs\",\"rank\":\"2\"}]}]," +
                "\"state\":{\"balance\":6,\"turnCost\":4,\"timeToEnd\":3500000,\"cardsWon\":[{\"suite\":\"clubs\",\"rank\":\"2\"}]}," +
                "\"updatedUser\":{\"user\":{\"balance\":1500},\"balanceDelta\":500}}");
            var users = new CelebrationUsers();
            using (var container = FeatureJoins.Container(feature, server, users, WarConstants.ClientProperties.Enabled))
            {
                var manager = container.Resolve<IWarManager>();
                await manager.Refresh();
                var reward = await manager.Turn();

                Assert.Equal("clubs", reward.Hands[0].CardsWon[0].Suite);
                Assert.Equal(6, manager.State.Balance);
                // The user's new balance from the turn's answer reaches the user holder.
                Assert.Equal(1500, users.Updated.Balance);
                Assert.Contains("turn", server.Received[1]);
            }
        }

        [Fact]
        public async Task ASpinThatWinsSpadesReportsOnlyTheSpadesAdded()
        {
            // A balance of 10 is the baseline for the spins below.
            var (manager, spins) = War("{\"balance\":10,\"timeToEnd\":3600000}");
            await manager.Refresh();
            var added = new List<double>();
            manager.SpinProgressUpdate += added.Add;

            // Both spins report 14. The first adds 14 − 10 = 4. The second adds nothing because
            // the balance is already 14.
            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object> { WarProgress = new WarProgressResponse { Balance = 14 } });
            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object> { WarProgress = new WarProgressResponse { Balance = 14 } });

            // One report of 4, the spades added and not the new balance.
            Assert.Equal(new List<double> { 4 }, added);
            Assert.Equal(14, manager.State.Balance);
            manager.Dispose();
        }

        [Fact]
        public async Task TheDeckCountsAsCollectedOnlyWithEveryCardOnce()
        {
            // Four suits times ranks 2 to 14 give 52 card objects in suit order.
            var suits = new[] { "hearts", "spades", "clubs", "diamonds" };
            var cards = new List<string>();
            foreach (var suit in suits)
                for (var rank = 2; rank <= 14; rank++)
                    cards.Add($"{{\"suite\":\"{suit}\",\"rank\":\"{rank}\"}}");
            // The last card is there twice instead of its neighbour, so 51 of 52 are held.
            var fiftyOne = new List<string>(cards);
            // Index 50 is diamonds 13 and index 51 is diamonds 14. The copy keeps 52 entries but
            // drops diamonds 13.
            fiftyOne[50] = fiftyOne[51];

            // Each manager gets its own server answering with its own card list.
            var (full, _) = War("{\"timeToEnd\":3600000,\"cardsWon\":[" + string.Join(",", cards) + "]}");
            var (partial, _) = War("{\"timeToEnd\":3600000,\"cardsWon\":[" + string.Join(",", fiftyOne) + "]}");
            await full.Refresh();
            await partial.Refresh();

            // The partial list fails although it also has 52 entries, so the count alone does not
            // decide.
            Assert.True(full.AllCardsCollected());
            Assert.False(partial.AllCardsCollected());
            full.Dispose();
            partial.Dispose();
        }
    }
}
