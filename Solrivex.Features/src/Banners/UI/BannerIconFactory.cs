/*
 * Supplies banner tiles to a paged tile scroll. Banners are grouped by the number GetRoom returns,
 * and each group gets a cursor that starts at zero. The page numbered n draws from group n plus
 * one. AddIcon places the next eligible banner and moves the cursor past it. CreateIcon only
 * returns that banner, without moving the cursor or checking whether it fits.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.UI
{
    public class BannerIconFactory : ITileIconFactory
    {
        private readonly BannersResourceLoader _bannersResourceLoader;
        private readonly IDictionary<int, List<AdsBannerDTO>> _preparedBanners;
        private readonly Dictionary<int, int> _currentIndices;
        private int _roomId;
        public TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;
        
        
        public BannerIconFactory(BannersResourceLoader bannersResourceLoader, List<AdsBannerDTO> banners, int roomId)
        {
            _bannersResourceLoader = bannersResourceLoader;
            _preparedBanners = PrepareBanners(banners);
            _currentIndices = _preparedBanners.Keys.ToDictionary(k => k, k => 0);
            _roomId = roomId;
        }

        public bool AddIcon(TilePage page)
        {
            // Page 0 reads group 1. A page with no group gets nothing, and that includes every
            // page when the banner list was null.
            if (!_preparedBanners.ContainsKey(page.Number + 1)) 
            {
                return false;
            }
            

            for (int i = _currentIndices[page.Number + 1]; i < _preparedBanners[page.Number + 1].Count; i++)
            {
                var banner = _preparedBanners[page.Number + 1][i];
                // && binds tighter than ||. A banner is skipped if its resources are not loaded or
                // if it names a room other than _roomId. A banner with no RoomId fits any room.
                if (!_bannersResourceLoader.IsLoaded(banner) || banner.RoomId.HasValue && banner.RoomId != _roomId) continue;

                var bannerIcon = new TileIconBanner(banner);
                if (page.CanFit(bannerIcon))
                {
                    // Banners skipped before this one are passed over for good, even if they load
                    // later.
                    _currentIndices[page.Number + 1] = i + 1;
                    page.AddIcon(bannerIcon);
                    return true;
                }
                
                // A banner that does not fit stops the search with the cursor unchanged, so the
                // next call retries the same banner.
                return false;
            }
            
            return false;
        }

        public TileIconBase CreateIcon(TilePage page)
        {
            if (!_preparedBanners.ContainsKey(page.Number + 1)) return null;

            for (int i = _currentIndices[page.Number + 1]; i < _preparedBanners[page.Number + 1].Count; i++)
            {
                var banner = _preparedBanners[page.Number + 1][i];
                if (!_bannersResourceLoader.IsLoaded(banner) || banner.RoomId.HasValue && banner.RoomId != _roomId) continue;

                return new TileIconBanner(banner);
            }

            return null;
        }

        private IDictionary<int, List<AdsBannerDTO>> PrepareBanners(List<AdsBannerDTO> banners)
        {
            if (banners == null)
            {
                return new Dictionary<int, List<AdsBannerDTO>>();
            }

            var bannersToShow = new Dictionary<int, List<AdsBannerDTO>>();
            foreach (var groupOfBanners in banners.GroupBy(banner => banner.GetRoom()))
            {
                bannersToShow[groupOfBanners.Key] = new List<AdsBannerDTO>();
                foreach (var banner in groupOfBanners) bannersToShow[groupOfBanners.Key].Add(banner);
            }
            return bannersToShow;
        }
    }
}
