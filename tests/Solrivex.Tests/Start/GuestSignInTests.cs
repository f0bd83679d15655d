using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Login;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// A start with a stored guest sign-in, on the app's container (009's AndroidBootstrapper, built
    /// by the game on the device stand-ins) against the game-server stand-in: the login
    /// reauthorizes with the stored key and the initialization asks for the batch, the user, the
    /// tier and the game config. NetworkConfig is process-wide, hence the collection.
    /// </summary>
    [Collection("NetworkConfig")]
    public class GuestSignInTests
    {
        [Fact]
        public async Task A_stored_guest_reauthorizes_and_gets_its_user_tier_game_config_and_batch()
        {
            using (var app = new LaunchedApp())
            {
                var server = app.Server;
                var stored = app.Settings.GetMainSection(AuthorizationHolder.AuthorizationSettings);
                stored.Set(AuthorizationHolder.AuthorizationKey, "guest-key-1");
                stored.Set(AuthorizationHolder.TypeKey, AuthorizationHolder.AuthorizationTypeSA);

                var game = await app.Launch();
                var scope = game.CurrentScope;
                // The root operation context, on a view context that shows nothing: its spinner's
                // scene (Common.zip) is not in the tree.
                var context = scope.Resolve<IOperationContext>(new PositionalParameter(0, HighRollerTooltipActionTests.Recorder<IViewContext>.Create(out _)));

                await context.StartOperation<SafeLoginOperation<LoginOperation>>(false).WaitAsync(TimeSpan.FromSeconds(60));

                Assert.Equal(new[] { "authorization/slotAuthorize" }, server.Calls.Where(call => call.StartsWith("authorization/")));
                Assert.Contains("batching/getBatchInfo", server.Calls);
                Assert.Contains("user/getUserInfo", server.Calls);
                Assert.Contains("contribution/getUserTierInfo", server.Calls);
                Assert.Contains("game/getGameConfig", server.Calls);
                Assert.Equal(1000000d, scope.Resolve<IUserInfoHolder>().User.Balance);
                Assert.Equal(0, scope.Resolve<IVipManager>().CurrentTierIndex);
                Assert.Equal(1, scope.Resolve<IVipManager>().NextTierPoints.TierIndex());
            }
        }
    }
}
