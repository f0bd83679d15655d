using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api;
using Xunit;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// A start with a stored guest sign-in, on the app's container (009's MainActivity and
    /// AndroidBootstrapper, built by the game on the device stand-ins) against the game-server
    /// stand-in: the login reauthorizes with the stored key, the initialization asks for the batch,
    /// the user, the tier and the game config, and the background initialization of every feature
    /// ends without an error. NetworkConfig is process-wide, hence the collection.
    /// </summary>
    [Collection("NetworkConfig")]
    public class GuestSignInTests
    {
        [Fact]
        public async Task A_stored_guest_reauthorizes_gets_its_user_tier_game_config_and_batch_and_initializes_its_features()
        {
            using (var app = new LaunchedApp())
            {
                var server = app.Server;
                // As the start runs it (StartupOperation): with the background initialization.
                var scope = (await app.SignInAsGuest("guest-key-1")).CurrentScope;

                Assert.Equal(new[] { "authorization/slotAuthorize" }, server.Calls.Where(call => call.StartsWith("authorization/") && call.ToLowerInvariant().Contains("authorize")));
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
