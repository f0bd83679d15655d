// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Tournament;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The tournament as the feature registers it: the manager takes its state and history from
    /// the game server through the tournament API service, and every slot spin brings it cups
    /// through the listener it registered with the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class TournamentsCupsTests
    {
        /// <summary>
        /// A joined state with place 4 and a cup balance of 100, which the spin test uses as the
        /// balance before the spin.
        /// </summary>
        private const string Joined =
            "{\"place\":4,\"timeToEnd\":3600000,\"personal\":{\"balanceCups\":100,\"personalRounds\":[{\"goal\":150,\"sumGoal\":150,\"step\":1}]}}";

        /// <summary>
        /// Builds the manager over one server and returns the spin listener held by the same
        /// DiceWatchers the manager was given, so OnSpin on that listener reaches this manager.
        /// </summary>
        private static (TournamentsManager manager, ISlotsApiListener spins, PluginServer server) Tournaments(params string[] serverBodies)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var watchers = new DiceWatchers();
            var server = new PluginServer(serverBodies);
            var api = new TournamentApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new Solrivex.Network.Api.EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            var manager = new TournamentsManager(new PluginProperties("features.tournaments.enabled"), api, watchers, watchers,
                new NoFlows(), new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers));
            return (manager, watchers.Spins, server);
        }

        [Fact]
        public async Task ASpinThatWinsCupsReportsTheBalanceBeforeAndAfter()
        {
            var (manager, spins, _) = Tournaments(Joined);
            await manager.Refresh();
            var received = new List<TournamentsCupsReceivedArgs>();
            manager.ProgressReceived += received.Add;

            // The spin brings a balance of 160 with 60 cups won. Traced: previous is 100 from
            // Joined, current is 160 and the amount is 60.
            await spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                TournamentProgress = new TournamentProgress { BalanceCups = 160, CupsAmount = 60 }
            });

            // A single spin raises exactly one event.
            var cups = Assert.Single(received);
            Assert.Equal(100, cups.PreviousCups);
            Assert.Equal(160, cups.CurrentCups);
            Assert.Equal(60, cups.CupsAmount);
            // The next comparison starts from the spin's balance.
            Assert.Equal(160, manager.State.Personal.BalanceCups);
            manager.Dispose();
        }

        [Fact]
        public async Task ACollectedTournamentLeavesTheHistorySoItIsNotOfferedAgain()
        {
            // Two unrewarded history items of the same config, campaigns 7 and 8; the second body
            // answers the collect request.
            var (manager, _, server) = Tournaments(
                "{\"items\":[{\"campaignId\":7,\"configId\":2,\"rewarded\":false},{\"campaignId\":8,\"configId\":2,\"rewarded\":false}]}",
                "{\"giftToken\":\"g\"}");
            await manager.GetTournamentHistory();

            // Collects campaign 7 of config 2, sent as the second request (index 1), after the
            // history fetch.
            var reward = await manager.CollectTournamentReward(7, 2);

            Assert.Equal("g", reward.GiftToken);
            // Only campaign 8 remains, so the collected campaign drops out of the manager's
            // history list.
            var left = Assert.Single(manager.TournamentsHistory.Items);
            Assert.Equal(8, left.CampaignId);
            Assert.Contains("\"campaignId\":7", server.Received[1]);
            manager.Dispose();
        }

        [Fact]
        public async Task OnlyAPrizeWithCoinsOrGiftsCounts()
        {
            var (manager, _, _) = Tournaments(Joined);

            // A null prize and a zero prize with no additional rewards count as no prize. A prize
            // of 500, or a single additional reward even with empty fields, does count.
            Assert.False(manager.HasPrize(null));
            Assert.False(manager.HasPrize(new Solrivex.Network.Api.Tournament.Dto.TournamentPrizeDto { Prize = 0 }));
            Assert.True(manager.HasPrize(new Solrivex.Network.Api.Tournament.Dto.TournamentPrizeDto { Prize = 500 }));
            Assert.True(manager.HasPrize(new Solrivex.Network.Api.Tournament.Dto.TournamentPrizeDto
            {
                AdditionalRewards = new List<Solrivex.Network.Api.Tournament.Dto.TournamentAdditionalPrizeDto>
                {
                    new Solrivex.Network.Api.Tournament.Dto.TournamentAdditionalPrizeDto()
                }
            }));
            manager.Dispose();
        }
    }
}
