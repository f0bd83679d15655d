// Needs: ProjectReference ../../013_SolrivexFeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FantasticRace;
using Solrivex.FeaturePlugins.FantasticRace.Actions;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Lobby.Common;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Tests.Network;
using Pulse;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The race as the start joins it: the Bootstrapper's FeatureFactory creates the feature, its
    /// flow action table finds the actions by the flow names the panels, banner and manager start,
    /// and the manager the feature registers takes the race from the game server, moves the player
    /// on an envelope and counts the envelopes that spins bring.
    /// </summary>
    [Collection("NetworkConfig")]
    public class FantasticRaceEnvelopesTests
    {
        private static readonly string Maps =
            "[{'name':'Australia'},{'name':'Asia'},{'name':'Africa'},{'name':'Europe'},{'name':'America'}]";
        private static readonly string ServerState = Json(
            "{'campaignId':5,'chips':{'CHIP_1':1,'CHIP_2':3},'mapIndex':0,'mapProgress':2,'maps':" + Maps + ",'timeToEnd':3600000}");
        private static readonly string ProgressAnswer = Json(
            "{'progress':{'chips':{'CHIP_1':1,'CHIP_2':2},'mapIndex':0,'mapProgress':3," +
            "'stepResults':[{'mapIndex':0,'stepIndex':2,'type':'station','rewards':[{'rewardCurrency':'coins','rewardValue':1500}]}]}," +
            "'state':{'campaignId':5,'chips':{'CHIP_1':1,'CHIP_2':2},'mapIndex':0,'mapProgress':3,'maps':" + Maps + ",'timeToEnd':3590000}}");

        private static string Json(string text) => text.Replace('\'', '"');

        /// <summary>
        /// The Bootstrapper's own lists: the feature assemblies it hands to the FeatureFactory and
        /// the flow actions of those assemblies, which make the flow action table.
        /// </summary>
        internal class StartBootstrapper : Bootstrapper
        {
            public StartBootstrapper() : base(null, null, null, null, null, null, null)
            {
            }

            protected override ContainerBuilder InitPlatformServices(ContainerBuilder builder) => builder;

            public List<IFeature> Features() => new FeatureFactory(GetFeatureAssemblies()).GetFeatures();

            public Dictionary<string, Type> FlowActions() =>
                GetFeatureAssemblies().SelectMany(assembly => GetFlowActions(assembly))
                    .ToDictionary(tuple => tuple.Item2.TypeName, tuple => tuple.Item1.AsType());
        }

        /// <summary>
        /// A container holding the feature's own registrations over the lobby's services: the
        /// game server, the session and slot watchers, the given client flags, ready bundles.
        /// </summary>
        internal static ContainerBuilder Plugin(IFeature feature, PluginServer server, DiceWatchers watchers, params string[] flags)
        {
            GameTimer.SetDefaultPulser(new StillFrames());
            var builder = new ContainerBuilder();
            feature.RegisterServices(builder);
            builder.RegisterInstance(watchers).As<ISessionHolder>().As<ISlotApiWatcher>().As<IAppResumeWatcher>().As<IReloginNotificationService>();
            builder.RegisterInstance(new PluginProperties(flags)).As<IClientProperties>();
            builder.RegisterInstance(new ReadyBundles()).As<IDownloadableResourceManager>();
            builder.RegisterInstance(new NoPatches()).As<IFeaturePatchManager>();
            builder.RegisterInstance(new NoFlows()).As<IFlowCoordinator>();
            builder.RegisterInstance(new StoredPropertiesInMemory()).As<IStoredProperties>();
            builder.RegisterInstance(new SignedInHolder()).As<IAuthorizationHolder>();
            builder.RegisterType<AppPauseResumeAwareTimer>();
            builder.RegisterInstance(new PassThroughFacade()).As<IExceptionHandlerFacade>();
            builder.RegisterInstance(new RecordingNotifier()).As<IRequestNotifier>();
            builder.RegisterInstance(new NoRetrySettings()).As<IRequestSettings>();
            builder.RegisterInstance(new EmptyDevelopmentToolsSservice()).As<IDevelopmentToolsSservice>();
            builder.RegisterInstance(PluginServer.Requests(server));
            return builder;
        }

        [Fact]
        public async Task TheStartCreatesTheRaceAndAnEnvelopeMovesThePlayerOnTheServersAnswer()
        {
            var start = new StartBootstrapper();
            var feature = Assert.Single(start.Features().OfType<FantasticRaceFeature>());
            Assert.Contains(start.Features(), f => f.Name == FantasticRaceConstants.PiggyFeatureName);
            Assert.Equal(typeof(FantasticRacePopupAction), start.FlowActions()[FantasticRaceConstants.Actions.Popup]);
            Assert.Equal(typeof(FantasticRaceEndAction), start.FlowActions()[FantasticRaceConstants.Actions.EndPromotion]);

            var server = new PluginServer(ServerState, ProgressAnswer);
            using (var container = Plugin(feature, server, new DiceWatchers(), FantasticRaceConstants.ClientProperties.Enabled).Build())
            {
                var manager = container.Resolve<IFantasticRaceManager>();
                await manager.Refresh();
                Assert.Equal(4, manager.EnvelopesCount);
                Assert.Equal(new[] { Continent.Australia, Continent.Asia, Continent.Africa, Continent.Europe, Continent.America }, manager.Continents);
                var updates = 0;
                manager.ProgressUpdate += () => updates++;

                var result = await manager.Progress(EnvelopeType.Blue);

                Assert.Contains("progressWithState", server.Received[1]);
                Assert.Contains(Json("'typeOfChip':'CHIP_2'"), server.Received[1]);
                Assert.Equal(1500d, Assert.Single(result.StepResults).Rewards[0].RewardValue);
                // The state after the move replaces the held one.
                Assert.Equal(2, manager.GetEnvelopeCount(EnvelopeType.Blue));
                Assert.Equal(3d, manager.State.MapProgress);
                Assert.Equal(1, updates);
            }
        }

        private static Task Spin(DiceWatchers watchers, string headline, string chip, int amount) =>
            watchers.Spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
            {
                CashInVegasInfo = new CashInVegasInfoDTO { HeadlineName = headline, ChipType = chip, Amount = amount }
            });

        [Fact]
        public async Task EnvelopesOfARaceSpinAreCountedAndThoseOfAnotherHeadlineAreNot()
        {
            var watchers = new DiceWatchers();
            using (var container = Plugin(new FantasticRaceFeature(), new PluginServer(ServerState), watchers,
                       FantasticRaceConstants.ClientProperties.Enabled).Build())
            {
                var manager = container.Resolve<IFantasticRaceManager>();
                await manager.Refresh();
                var received = new List<EnvelopeReceivedArgs>();
                manager.EnvelopeReceived += received.Add;

                await Spin(watchers, "FANTASTIC_RACE", "CHIP_3", 2);
                await Spin(watchers, "GALACTIC_ADVENTURE", "CHIP_3", 5);

                var envelope = Assert.Single(received);
                Assert.Equal(EnvelopeType.Green, envelope.EnvelopeType);
                Assert.Equal(2, envelope.Amount);
                Assert.Equal(2, manager.GetEnvelopeCount(EnvelopeType.Green));
                Assert.Equal(6, manager.EnvelopesCount);
            }
        }
    }
}
