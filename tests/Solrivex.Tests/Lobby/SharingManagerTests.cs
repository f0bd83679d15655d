using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Lobby.Services;
using Solrivex.Network.Api.Authorization.Dto;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// A share whose image and gift count no client property names is off: the share does nothing.
    /// </summary>
    public class SharingManagerTests
    {
        [Fact]
        public async Task A_fishing_round_share_with_no_image_configured_does_nothing()
        {
            var properties = new ClientProperties();
            properties.UpdateProperties(new List<ClientConfigPropertyDTO>
            {
                new ClientConfigPropertyDTO { Key = "features.socialGifts.enabled", Value = "true" }
            });
            var sharing = new SharingManager(null, properties, null, new StandIns().Of<IAuthorizationHolder>(),
                null, null, null, null, null);

            Assert.Null(await Record.ExceptionAsync(() => sharing.ShareFishingRoundReward("gift", 100)));
        }
    }
}
