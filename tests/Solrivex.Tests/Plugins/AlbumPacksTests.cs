// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Xunit;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The album's manager, as the feature registers it: it takes the board from the game server,
    /// and the packs that spins bring reach it through its listener on the slot API watcher.
    /// </summary>
    [Collection("NetworkConfig")]
    public class AlbumPacksTests
    {
        /// <summary>
        /// A board that holds no packs yet: every pack the spin counts is new.
        /// </summary>
        [Fact]
        public async Task PacksASpinBringsToABoardWithoutPacksAreReceived()
        {
            var watchers = new DiceWatchers();
            var builder = FeatureJoins.Plugin(new AlbumHlV6Feature(), new PluginServer("{\"campaignId\":3}"), watchers, "features.albumV6.enabled");
            builder.RegisterInstance(new CelebrationUsers()).As<IUserInfoHolder>();
            builder.RegisterType<CompensationHolder>().As<ICompensationHolder>();
            using (var container = builder.Build())
            {
                var manager = container.Resolve<IAlbumV6Manager>();
                await manager.Refresh();
                var received = new List<List<AlbumV6PackType>>();
                manager.PackReceived += received.Add;

                await watchers.Spins.OnSpin(new SpinRequest(), new SpinResultResponse<object>
                {
                    AlbumHLSpinInfoResponse = new AlbumHLSpinInfoResponse
                    {
                        AllPacksInfo = new List<PackHLDTO> { new PackHLDTO { Type = "PACK_2", Count = 2 } }
                    }
                });

                Assert.Equal(new[] { AlbumV6PackType.Pack2, AlbumV6PackType.Pack2 }, Assert.Single(received));
            }
        }
    }
}
