/*
 * Builds the lobby tile for the clover chase campaign from the service's current state, or returns
 * null when no tile should appear. A tile is built only when the campaign is enabled, more than
 * zero seconds remain, and the state itself carries a TimeToEnd. A service that is enabled but has
 * no state yet also yields null.
 */
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.LuckyCloverChase.Dto;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseIconFactory : PageRestrictedIconFactory
    {
        private readonly ICloverChaseService _cloverChaseService;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public CloverChaseIconFactory(ICloverChaseService cloverChaseService, IClientProperties clientProperties) : base(clientProperties)
        {
            _cloverChaseService = cloverChaseService;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // The state is only taken while the campaign is enabled and time remains. Otherwise no
            // tile is produced.
            var cloverChase = _cloverChaseService.Enabled && _cloverChaseService.TimeToEnd.TotalSeconds > 0 ? _cloverChaseService.State : null;
            // A state without TimeToEnd yields no tile either.
            if (cloverChase?.TimeToEnd == null)
            {
                // Null stands for no tile for this page.
                return null;
            }

            // The tile keeps the response it was built from.
            return new TileIconCloverChase(cloverChase);
        }

        protected override string FeatureClientProperty { get { return "features.luckyCloverChase.iconPages"; } }
    }
}
