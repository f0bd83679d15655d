// Needs: ProjectReference ../../013_SolrivexFeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Reflection;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders;
using Solrivex.FeaturePlugins.SnakesAndLadders.Actions;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.UI;
using Solrivex.Features.Common;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The board game's flow step, the one its force-init step leads on to, on the manager the
    /// feature registers: it opens the board once the game server's state has time left.
    /// </summary>
    [Collection("NetworkConfig")]
    public class SnakesAndLaddersBoardTests
    {
        [Fact]
        public async Task TheBoardOpensFromItsFlowOnceTheServersStateHasTimeLeft()
        {
            var context = DispatchProxy.Create<IOperationContext, ValdariaOpenBoardTests.StartedOperations>();
            var server = new PluginServer("{\"currentRound\":0,\"diceAttempts\":3,\"timeToEnd\":3600000}");
            var builder = FeatureJoins.Plugin(new SnakesAndLaddersFeature(), server, new DiceWatchers(),
                SnakesAndLaddersConstants.ClientProperties.Enabled);
            builder.RegisterInstance(new CelebrationUsers()).As<IUserInfoHolder>();
            builder.RegisterInstance(new LobbyRoot(context)).As<IContextHolder>();
            using (var container = builder.Build())
            {
                var manager = container.Resolve<ISnakesAndLaddersManager>();
                var board = new SnakesAndLaddersMapAction(manager);
                await board.Execute(new ValdariaOpenBoardTests.Lobby(context));
                Assert.Empty(((ValdariaOpenBoardTests.StartedOperations)(object)context).Started);

                await manager.Refresh();
                await board.Execute(new ValdariaOpenBoardTests.Lobby(context));

                Assert.Contains("getCurrentState", Assert.Single(server.Received));
                Assert.Equal(3, manager.State.DiceAttempts);
                Assert.Equal(new[] { typeof(SnakesAndLaddersPopupOperation) }, ((ValdariaOpenBoardTests.StartedOperations)(object)context).Started);
            }
        }
    }
}
