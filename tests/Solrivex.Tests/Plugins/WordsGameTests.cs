/*
 * Checks how the words feature plugs into the lobby and how its manager opens a bag. First it
 * checks that the feature lists OpenWordsActionConfiguration as its first in-app action and
 * WordsSlotPanelController as its game-screen child. It then builds a container with
 * FeatureJoins.Container over a PluginServer that holds two canned replies, State and Opened, and
 * resolves IWordsManager from it. Refresh is called first, then OpenBag(2). The assertions cover
 * the letters in the reply, the request the server received, the balance handed to
 * CelebrationUsers, the manager's new State and a single InfoUpdated.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.FeaturePlugins.Words;
using Solrivex.FeaturePlugins.Words.Inapps;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.Slots;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The words game as the lobby joins it: the feature offers its in-app message and puts its
    /// panel into the game's screen, and the manager the feature registers opens a bag on the
    /// server.
    /// </summary>
    [Collection("NetworkConfig")]
    public class WordsGameTests
    {
        /// <summary>
        /// Server state before the bag is opened: one bag of rank 2 with count 1, and one board
        /// whose word "cat" has three letters, none of them opened.
        /// </summary>
        private const string State =
            "{\"timeToEnd\":3600000,\"bags\":[{\"rank\":2,\"count\":1}],\"boards\":[{\"id\":1,\"words\":[{\"id\":1,\"word\":\"cat\"," +
            "\"letters\":[{\"position\":0,\"rank\":2},{\"position\":1,\"rank\":2},{\"position\":2,\"rank\":1}]}]}]}";

        /// <summary>
        /// Reply to opening the rank-2 bag. The letter "c" at position 0 comes back opened and the
        /// user's balance is 700. The state inside it drops the bag count to 0 and marks letter 0
        /// as opened.
        /// </summary>
        private const string Opened =
            "{\"openBagInfo\":{\"newLetters\":[{\"letter\":\"c\",\"position\":0,\"rank\":2,\"opened\":true}],\"updatedUser\":{\"user\":{\"balance\":700}}}," +
            "\"state\":{\"timeToEnd\":3500000,\"bags\":[{\"rank\":2,\"count\":0}],\"boards\":[{\"id\":1,\"words\":[{\"id\":1,\"word\":\"cat\"," +
            "\"letters\":[{\"letter\":\"c\",\"position\":0,\"rank\":2,\"opened\":true},{\"position\":1,\"rank\":2},{\"position\":2,\"rank\":1}]}]}]}}";

        [Fact]
        public async Task TheFeatureJoinsTheLobbyAndItsManagerOpensABag()
        {
            var feature = new WordsFeature();

            Assert.Equal(typeof(OpenWordsActionConfiguration), feature.InAppActionConfigurations[0]);
            Assert.Equal(typeof(WordsSlotPanelController), feature.GameCompositeChildConfig.Registration.ChildType);

            // Received[1] is asserted below as the OpenBag request. That holds only if Refresh
            // sent exactly one request before it.
            var server = new PluginServer(State, Opened);
            var users = new CelebrationUsers();
            using (var container = FeatureJoins.Container(feature, server, users, WordsConstants.ClientProperties.Enabled))
            {
                var manager = container.Resolve<IWordsManager>();
                await manager.Refresh();
                var updates = 0;
                // The handler is attached after Refresh, so any update that Refresh raised is not
                // counted. A count of 1 therefore means the single update from OpenBag.
                manager.InfoUpdated += () => updates++;

                var opened = await manager.OpenBag(2);

                Assert.Equal("c", opened.OpenBagInfo.NewLetters[0].Letter);
                // Checks that the bag rank passed to OpenBag went out in the request body.
                Assert.Contains("\"rank\":2", server.Received[1]);
                Assert.Equal(700, users.Updated.Balance);
                // These values can only come from the state inside the Opened reply, so the
                // manager must replace its State with that reply's state.
                Assert.Equal(0, manager.State.Bags[0].Count);
                Assert.True(manager.State.Boards[0].Words[0].Letters[0].Opened);
                Assert.Equal(1, updates);
            }
        }
    }
}
