// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.SideBets;
using Solrivex.Network.Api.SideBets.Dto;
using Solrivex.Tests.Network;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The side bet panel's purchase as the service runs it against the side bets and payment
    /// API services of the game server.
    /// </summary>
    [Collection("NetworkConfig")]
    public class SideBetTasksTests
    {
        /// <summary>
        /// Builds the service over a side bets API service and a payment API service that share one
        /// request service. Every request either one sends therefore lands in the same server's
        /// Received list, in send order, and the bodies are answered in the order given here. The
        /// same DiceWatchers instance fills two constructor slots.
        /// </summary>
        private static (SideBetService service, PluginServer server) SideBet(params string[] serverBodies)
        {
            var watchers = new DiceWatchers();
            var server = new PluginServer(serverBodies);
            var requests = PluginServer.Requests(server);
            var sideBets = new SideBetsApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new Solrivex.Network.Api.EmptyDevelopmentToolsSservice(), requests);
            var payments = new PaymentApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new Solrivex.Network.Api.EmptyDevelopmentToolsSservice(), requests);
            var service = new SideBetService(sideBets, payments, watchers, new PluginProperties("features.sideBet.enabled"),
                new ReadyBundles(), new NoPatches(), watchers, new NoUnplayedFeatures());
            return (service, server);
        }

        [Fact]
        public async Task TheTasksForABetComeFromTheMachineStateAtThatBet()
        {
            // The answer holds one bet entry at 2.5 with a single BIG_WIN task, so the assertion
            // below can only pass if GetTasks parsed this body.
            var (service, server) = SideBet("{\"machineId\":\"77\",\"betsMachineTasks\":[{\"bet\":2.5,\"tasks\":[{\"taskType\":\"BIG_WIN\"}]}]}");

            var state = await service.GetTasks(2.5, "77");

            Assert.Equal("BIG_WIN", state.BetsMachineTasks[0].Tasks[0].TaskType);
            // Each Received entry is the request URI, a space, then the JSON body, so these checks
            // find the bet and machine id that the service put into the body it sent.
            Assert.Contains("\"currentBet\":2.5", server.Received[0]);
            Assert.Contains("\"machineId\":\"77\"", server.Received[0]);
            service.Dispose();
        }

        [Fact]
        public async Task AStateWithoutTasksCountsAsNoTasks()
        {
            // A machine state with no betsMachineTasks field at all.
            var (service, _) = SideBet("{\"machineId\":\"77\"}");

            // When the server lists no tasks, GetTasks answers null rather than an empty state.
            Assert.Null(await service.GetTasks(2.5, "77"));
            service.Dispose();
        }

        [Fact]
        public async Task ThePaymentOptionIsTheTaskPriceWithTheChosenRanksParams()
        {
            var (service, server) = SideBet("{\"id\":5,\"price\":1.99}");
            // Two ranks: Low has no custom params, and High has one "times" = "3" entry. Any "3"
            // in the request can therefore only come from the High rank.
            var task = new SideBetsMachineTasksDto
            {
                Price = 1.99,
                TaskType = SideBetsMachineTaskType.BigWin,
                RankedTasks = new List<SideBetsMachineRankedTaskDto>
                {
                    new SideBetsMachineRankedTaskDto { Rank = SideBetsMachineTaskRank.Low, Task = new SideBetsMachineTaskDto() },
                    new SideBetsMachineRankedTaskDto
                    {
                        Rank = SideBetsMachineTaskRank.High,
                        Task = new SideBetsMachineTaskDto { CustomParams = new List<MapEntryStringValue> { new MapEntryStringValue { Key = "times", Value = "3" } } }
                    }
                }
            };

            await service.CreatePaymentOption(task, SideBetsMachineTaskRank.High);

            var request = server.Received[0];
            // The payment request carries the side-bets currency type, the task's price and the
            // params of the chosen rank.
            Assert.Contains("\"type\":\"side_bets_currency\"", request);
            Assert.Contains("\"price\":1.99", request);
            Assert.Contains("\"value\":\"3\"", request);
            // Med has no entry in RankedTasks, and the test pins that such a rank ends in
            // NullReferenceException.
            await Assert.ThrowsAsync<NullReferenceException>(() => service.CreatePaymentOption(task, SideBetsMachineTaskRank.Med));
            service.Dispose();
        }
    }

    /// <summary>
    /// Reports nothing unfinished: both flags are false, the bonus list stays empty and
    /// UpdateFeatures drops whatever response it gets.
    /// </summary>
    class NoUnplayedFeatures : IUnplayedFeaturesHolder
    {
        /// <summary>
        /// The event starts with an empty handler, so raising it with no subscribers never meets a
        /// null delegate.
        /// </summary>
        public event Action FeaturesUpdated = () => { };
        public bool IsAnyFsUnfinished => false;
        public bool IsAnyBgUnfinished => false;
        public List<UnfinishedFsBonusDTO> UnfinishedFsBonuses { get; } = new List<UnfinishedFsBonusDTO>();
        public void UpdateFeatures(UnfinishedFsBonusFeatureResponse response) { }
    }
}
