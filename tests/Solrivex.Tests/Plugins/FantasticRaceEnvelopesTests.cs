// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.FeaturePlugins.FantasticRace;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Network.Api.Slots.Dto;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The race's manager, as the feature registers it: it takes the race from the game server,
    /// moves the player on an envelope and counts the envelopes that spins bring.
    /// </summary>
    [Collection("NetworkConfig")]
    public class FantasticRaceEnvelopesTests
    {
        /// <summary>
        /// Map names in order. They must come back as the Continent values in the same order.
        /// </summary>
        private static readonly string Maps =
            "[{'name':'Australia'},{'name':'Asia'},{'name':'Africa'},{'name':'Europe'},{'name':'America'}]";
        /// <summary>
        /// Chips CHIP_1:1 and CHIP_2:3 give the four envelopes the first test expects after
        /// Refresh.
        /// </summary>
        private static readonly string ServerState = Json(
            "{'campaignId':5,'chips':{'CHIP_1':1,'CHIP_2':3},'mapIndex':0,'mapProgress':2,'maps':" + Maps + ",'timeToEnd':3600000}");
        /// <summary>
        /// The server's answer to a move has two parts: the progress, with one station step worth
        /// 1500 coins, and the new state, where CHIP_2 drops to 2 and map progress rises to 3.
        /// </summary>
        private static readonly string ProgressAnswer = Json(
            "{'progress':{'chips':{'CHIP_1':1,'CHIP_2':2},'mapIndex':0,'mapProgress':3," +
            "'stepResults':[{'mapIndex':0,'stepIndex':2,'type':'station','rewards':[{'rewardCurrency':'coins','rewardValue':1500}]}]}," +
            "'state':{'campaignId':5,'chips':{'CHIP_1':1,'CHIP_2':2},'mapIndex':0,'mapProgress':3,'maps':" + Maps + ",'timeToEnd':3590000}}");

        /// <summary>
        /// Lets JSON be written with single quotes. Every apostrophe becomes a double quote, so no
        /// value in these strings can contain one.
        /// </summary>
        private static string Json(string text) => text.Replace('\'', '"');

        [Fact]
        public async Task AnEnvelopeMovesThePlayerOnTheServersAnswer()
        {
            // The first body answers Refresh and the second answers the move, so Received[1] is
            // the move's request body.
            var server = new PluginServer(ServerState, ProgressAnswer);
            using (var container = FeatureJoins.Plugin(new FantasticRaceFeature(), server, new DiceWatchers(), FantasticRaceConstants.ClientProperties.Enabled).Build())
            {
                var manager = container.Resolve<IFantasticRaceManager>();
                await manager.Refresh();
                Assert.Equal(4, manager.EnvelopesCount);
                Assert.Equal(new[] { Continent.Australia, Continent.Asia, Continent.Africa, Continent.Europe, Continent.America }, manager.Continents);
                var updates = 0;
                manager.ProgressUpdate += () => updates++;

                var result = await manager.Progress(EnvelopeType.Blue);

                Assert.Contains("progressWithState", server.Received[1]);
                // A Blue envelope is sent as chip type CHIP_2.
                Assert.Contains(Json("'typeOfChip':'CHIP_2'"), server.Received[1]);
                Assert.Equal(1500d, Assert.Single(result.StepResults).Rewards[0].RewardValue);
                // The state after the move replaces the held one.
                Assert.Equal(2, manager.GetEnvelopeCount(EnvelopeType.Blue));
                Assert.Equal(3d, manager.State.MapProgress);
                // One move raises exactly one progress update.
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
            using (var container = FeatureJoins.Plugin(new FantasticRaceFeature(), new PluginServer(ServerState), watchers,
                       FantasticRaceConstants.ClientProperties.Enabled).Build())
            {
                var manager = container.Resolve<IFantasticRaceManager>();
                await manager.Refresh();
                var received = new List<EnvelopeReceivedArgs>();
                manager.EnvelopeReceived += received.Add;

                // CHIP_3 is absent from the state, so the race spin brings its count from 0 to 2.
                // The second spin's headline differs and must be ignored.
                await Spin(watchers, "FANTASTIC_RACE", "CHIP_3", 2);
                await Spin(watchers, "GALACTIC_ADVENTURE", "CHIP_3", 5);

                var envelope = Assert.Single(received);
                Assert.Equal(EnvelopeType.Green, envelope.EnvelopeType);
                Assert.Equal(2, envelope.Amount);
                Assert.Equal(2, manager.GetEnvelopeCount(EnvelopeType.Green));
                // The four envelopes from the server state plus the two from the spin.
                Assert.Equal(6, manager.EnvelopesCount);
            }
        }
    }
}
