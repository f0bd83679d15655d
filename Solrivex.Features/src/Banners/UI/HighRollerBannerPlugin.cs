/*
 * Banner plugin that filters banners by the high-roller room instead of the default room.
 * Everything else is inherited, and a room without an Id yields 0.
 */
using Solrivex.Features.Banners.Services;
using Solrivex.Common.Services;

namespace Solrivex.Features.Banners.UI
{
    public class HighRollerBannerPlugin : BannerPlugin
    {
        protected override int RoomId => LobbyArenaHolder.GetHighRollerRoom().Id.GetValueOrDefault();

        public HighRollerBannerPlugin(
            BannersResourceLoader bannersResourceLoader, 
            IBannerManager bannerManager,
            ILobbyArenaHolder lobbyArenaHolder) : base(bannersResourceLoader, bannerManager, lobbyArenaHolder)
        {
        }
    }
}
