// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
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
using Solrivex.Network.Api.SnakesAndLadders.Dto;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The board game's flow step, the one its force-init step leads on to, on the manager the
    /// feature registers: it opens the board once the game server's state has time left, and a
    /// move climbs or slides only along a ladder or snake of the board the server sent.
    /// </summary>
    [Collection("NetworkConfig")]
    public class SnakesAndLaddersBoardTests
    {
        [Fact]
        public async Task TheBoardOpensFromItsFlowOnceTheServersStateHasTimeLeftAndMovesTakeItsLaddersAndSnakes()
        {
            var context = DispatchProxy.Create<IOperationContext, ValdariaOpenBoardTests.StartedOperations>();
            var server = new PluginServer("{\"currentRound\":0,\"diceAttempts\":3,\"timeToEnd\":3600000," +
                "\"boards\":[{\"steps\":60,\"ladders\":[{\"start\":3,\"end\":8}],\"snakes\":[{\"start\":19,\"end\":7}]}]}");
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

                // A ladder may be shorter than a die's six steps; the roll onto its foot is a jump.
                var layout = manager.State.Boards[0];
                Assert.Equal("userAvatar_ladder", SnakesAndLaddersPopupController.AvatarEvent(layout, new SnakesDiceResultDTO { PositionBefore = 3, PositionAfter = 8 }));
                Assert.Equal("userAvatar_slide", SnakesAndLaddersPopupController.AvatarEvent(layout, new SnakesDiceResultDTO { PositionBefore = 19, PositionAfter = 7 }));
                Assert.Equal("userAvatar_jump", SnakesAndLaddersPopupController.AvatarEvent(layout, new SnakesDiceResultDTO { PositionBefore = 1, PositionAfter = 3 }));
            }
        }
    }
}
