/*
 * Builds the Chili Chase tile for the first page of the game icon scroll. It produces nothing when
 * the feature is off or the state has no end time.
 */
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseIconFactory : FirstPageOnlyIconFactory
    {
        private readonly IChiliChaseService _chiliChaseService;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public ChiliChaseIconFactory(IChiliChaseService chiliChaseService)
        {
            _chiliChaseService = chiliChaseService;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // The state is read once, so the null check and the new icon use the same snapshot.
            var state = _chiliChaseService.Enabled ? _chiliChaseService.State : null;                        
            if (state?.TimeToEnd == null)
            {
                return null;
            }
            return new TileIconChiliChase(state);
        }
    }
}
