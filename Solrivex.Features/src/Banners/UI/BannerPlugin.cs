/*
 * Connects banners to the tile scroll. It builds a fresh BannerIconFactory from the current banner
 * config on each request and renders banner tiles through the resource loader. Whenever the loader
 * reports a loaded banner, it raises UpdateNeeded with null, so the scroll can rebuild and pick up
 * banners that were skipped as unloaded. Dispose unhooks the loader event.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Banners.Services;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Features.Banners.UI
{
    public class BannerPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly BannersResourceLoader _bannersResourceLoader;
        private readonly IBannerManager _bannerManager;
        protected readonly ILobbyArenaHolder LobbyArenaHolder;

        /// <summary>
        /// A room with no Id yields 0. Subclasses override this to pick another room.
        /// </summary>
        protected virtual int RoomId => LobbyArenaHolder.GetDefaultRoom().Id.GetValueOrDefault();
        
        /// <summary>
        /// Starts as a no-op handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

        public BannerPlugin(BannersResourceLoader bannersResourceLoader, 
            IBannerManager bannerManager,
            ILobbyArenaHolder lobbyArenaHolder)
        {
            _bannersResourceLoader = bannersResourceLoader;
            _bannerManager = bannerManager;
            LobbyArenaHolder = lobbyArenaHolder;

            _bannersResourceLoader.BannerLoaded += OnUpdated;
        }

        public void Dispose()
        {
            _bannersResourceLoader.BannerLoaded -= OnUpdated;
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new BannerIconFactory(_bannersResourceLoader, _bannerManager.CurrentConfig?.Banners, RoomId);
        }

        public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews)
        {
            return true;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconBanner banner)
            {
               return _bannersResourceLoader.CreatePopupView(banner.Banner);
            }

            return null;
        }
    }
}
