/*
 * Holds the current banner configuration, keeping only banners whose layout position is
 * "lobby_1_2". It passes the filtered list to the resource loader's cache cleanup and then starts
 * a resource load for each kept banner. CurrentConfig stays null until Init runs.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;

namespace Solrivex.Features.Banners.Services
{
    public class BannerManager : IBannerManager
    {
        private const string LobbyBanner1x2 = "lobby_1_2";

        private readonly BannersResourceLoader _bannersResourceLoader;

        public BannerManager(BannersResourceLoader bannersResourceLoader)
        {
            _bannersResourceLoader = bannersResourceLoader;
        }

        public void Init(AdsBannerResponse banners)
        {
            // A null response becomes an empty one with an empty list, so CurrentConfig and its
            // Banners are non-null after Init.
            this.CurrentConfig = banners ?? new AdsBannerResponse();
            if (this.CurrentConfig.Banners == null)
                this.CurrentConfig.Banners = new List<AdsBannerDTO>();

            // Filtering happens before CleanupCache, so the loader sees only the lobby banners
            // that will be loaded.
            this.CurrentConfig.Banners = this.CurrentConfig.Banners.Where(t => t.LayoutPosition == LobbyBanner1x2).ToList();
            _bannersResourceLoader.CleanupCache(this.CurrentConfig.Banners);

            foreach (var adsBanner in this.CurrentConfig.Banners)
            {
                _bannersResourceLoader.StartLoadingResource(adsBanner);
            }
        }

        public AdsBannerResponse CurrentConfig { get; private set; }
    }
}
