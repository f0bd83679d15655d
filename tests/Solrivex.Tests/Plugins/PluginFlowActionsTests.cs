// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CloverChase.Actions;
using Solrivex.FeaturePlugins.CloverChase.Inbox;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.FeaturePlugins.EndlessOffer.Actions;
using Solrivex.FeaturePlugins.EndlessOffer.Services;
using Solrivex.FeaturePlugins.FarmHl;
using Solrivex.FeaturePlugins.FarmHl.Actions;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.Features.Common;
using Solrivex.Features.InboxReward;
using Solrivex.Network.Api;
using Solrivex.Network.Api.EndlessPersonalOffer;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// Flow steps of the plugins, on the managers their features register and the game server:
    /// the endless offer's end and its trigger, and the farm popup that the banner, the in-app
    /// message and the daily cash in the inbox open.
    /// </summary>
    [Collection("NetworkConfig")]
    public class PluginFlowActionsTests
    {
        /// <summary>
        /// Builds an EndlessOfferManager whose API sends its requests to the given PluginServer.
        /// The StandIns object is returned with it, so tests can set its answers and read the
        /// operations it started. The one DiceWatchers instance fills both arguments of each of the
        /// two AppPauseResumeAwareTimer objects.
        /// </summary>
        private static (EndlessOfferManager manager, StandIns lobby) EndlessOffer(PluginServer server)
        {
            // Sets the engine's process-wide default pulser before anything is built. Other tests
            // of the NetworkConfig collection set it too, and xUnit does not run tests of one
            // collection in parallel.
            GameTimer.SetDefaultPulser(new StillFrames());
            var lobby = new StandIns();
            var watchers = new DiceWatchers();
            var api = new EndlessPersonalOfferApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            // The property key passed to PluginProperties is the one the manager is built on. Each
            // timer argument gets its own AppPauseResumeAwareTimer.
            var manager = new EndlessOfferManager(api, watchers, new PluginProperties("features.endless_offer.enabled"),
                new ReadyBundles(), new AppPauseResumeAwareTimer(watchers, watchers), new AppPauseResumeAwareTimer(watchers, watchers),
                new NoFlows(), new NoPatches(), null, lobby.Of<IPaymentSituationsFacade>(), lobby.Of<IPaymentService>(),
                lobby.Of<IAnalyticsService>(), lobby.Of<IFbLogger>(), lobby.Of<IStoredProperties>());
            return (manager, lobby);
        }

        [Fact]
        public async Task OnceTheEndlessOfferEndsItsEndStepTakesWhatTheServerHasNext()
        {
            // The server gives its answers in order. The first state's campaign 1 has no time left
            // (timeToEnd 0). The second state's campaign 2 has an hour left (3600000 ms).
            var server = new PluginServer("{\"campaignId\":1,\"timeToEnd\":0}", "{\"campaignId\":2,\"timeToEnd\":3600000}");
            var (manager, lobby) = EndlessOffer(server);
            // Refresh takes the first answer, so the manager starts on the campaign that has
            // already ended.
            await manager.Refresh();

            await new EndlessOfferEndPromotionAction(manager).Execute(lobby.Of<IExecutionEnvironment>());

            // Two requests in all: the one from Refresh and one from the end step.
            Assert.Equal(2, server.Received.Count);
            Assert.Contains("getCurrentState", server.Received[1]);
            // After the end step the manager holds the second answer's campaign, 2, not the ended
            // 1.
            Assert.Equal(2, manager.State.CampaignId);
            manager.Dispose();
        }

        [Fact]
        public async Task TheEndlessOfferStepShowsTheOfferByTheRuleOfTheTriggerItNames()
        {
            // The one state carries a back_to_lobby trigger whose parameters hold the key "list"
            // with the value "1".
            var server = new PluginServer("{\"campaignId\":2,\"timeToEnd\":3600000,\"triggerParams\":" +
                "[{\"actionType\":\"back_to_lobby\",\"actionParams\":[{\"key\":\"list\",\"value\":\"1\"}]}]}");
            var (manager, lobby) = EndlessOffer(server);
            await manager.Refresh();
            // Answers are keyed by member name. The loader's CustomSceneExists returns true, so
            // the popup's scene counts as present.
            lobby.Answers["CustomSceneExists"] = true;
            var counter = new EndlessOfferTriggerCounter(lobby.Of<ISettingsManager>(), lobby.Of<IAuthorizationHolder>());

            // The description's feature and trigger names match the back_to_lobby trigger in the
            // server's state. That match is how the action finds the rule to show the offer by.
            await new ShowEndlessOfferAction(new FlowActionDescription("endless_offer", "back_to_lobby"), manager,
                lobby.Of<IEndlessOfferResourceLoader>(), counter).Execute(lobby.Of<IExecutionEnvironment>());

            // Exactly one operation is started, and it is the offer's popup.
            Assert.Equal(new[] { "EndlessOfferPopupOperation" }, lobby.Started);
            manager.Dispose();
        }

        [Fact]
        public async Task TheFarmStepRefreshesTheFarmAndOpensItWithTheCashJustCollected()
        {
            // Farm state: cycle 3 with 400 cash, a day left in the campaign (86400000 ms) and an
            // hour left in the week (3600000 ms).
            var server = new PluginServer("{\"cycleId\":3,\"cashValue\":400,\"timeToCampaignEnd\":86400000,\"timeToWeekEnd\":3600000}");
            var lobby = new StandIns();
            // The container is built from the feature's own registrations, the server, the users
            // object and the enabled key, and it is disposed when the block ends.
            using (var container = FeatureJoins.Container(new FarmHlFeature(), server, new CelebrationUsers(), "features.farmHl.enabled"))
            {
                // The step's parameters carry 250 as the cash just collected. It is a double,
                // matching the value the assertion below compares against.
                var step = new FlowActionDescription("farmHl.popup", null, null,
                    new Dictionary<string, object> { { "farmHl.collectedFarmCash", 250d } });

                await new FarmHlPopupAction(step, container.Resolve<IFarmHlService>()).Execute(lobby.Of<IExecutionEnvironment>());

                // The step itself refreshes the farm: one request only, a getCurrentState.
                Assert.Contains("getCurrentState", Assert.Single(server.Received));
                Assert.Equal(new[] { "FarmPopupOperation" }, lobby.Started);
                // The popup's first argument is the step's 250, not the 400 from the server's
                // state.
                Assert.Equal(250d, lobby.Arguments.Single()[0]);
            }
        }

        [Fact]
        public async Task StartingCloverChaseDownloadsTheBonusMachineTheOtherCloverStepsOpen()
        {
            var lobby = new StandIns();
            // The service from StandIns reports Enabled as true.
            lobby.Answers["get_Enabled"] = true;
            var service = lobby.Of<ICloverChaseService>();
            // The lobby lists the feature's bonus machine, not yet downloaded.
            var arena = HighRollerTooltipActionTests.Recorder<ILobbyArenaHolder>.Create(out var listed);
            // Only id "10100" is listed in the lobby; every other id gets null.
            listed.Answers["GetMachineById"] = args => (string)args[0] == "10100" ? new Machine { Id = "10100" } : null;
            var machines = HighRollerTooltipActionTests.Recorder<IMachineController>.Create(out var downloads);
            var downloaded = new List<Machine>();
            // Each StartDownload call records the machine it was given.
            downloads.Answers["StartDownload"] = args => { downloaded.Add((Machine)args[0]); return null; };

            await new StartCloverChaseAction(new FlowActionDescription("start_clover_chase"), service, machines, arena,
                lobby.Of<IAnalyticsService>(), lobby.Of<IInboxRewardResourceLoader>(),
                new CloverChaseInboxRewardUrlGetter(service)).Execute(lobby.Of<IExecutionEnvironment>());

            // Exactly one download is started, for the listed machine 10100.
            Assert.Equal("10100", Assert.Single(downloaded)?.Id);
        }
    }
}
