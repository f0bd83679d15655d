/*
 * Creates the Plinko scroll tile only when the feature is enabled and a state exists. The base
 * factory serves the regular scroll and HrrPlinkoIconFactory serves the high-roller scroll. Each
 * returns null when the state's room flag doesn't match its scroll, so at most one of the two
 * yields a tile for a given state.
 */
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Plinko.Dto;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
	public class PlinkoIconFactory : PageRestrictedIconFactory
	{
		private readonly IPlinkoService _plinkoService;

		public PlinkoIconFactory(IPlinkoService plinkoService, IClientProperties clientProperties) 
            : base(clientProperties)
		{
			_plinkoService = plinkoService;
        }

		public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

		protected override TileIconBase InnerCreateIcon(TilePage page)
		{
		    if (!_plinkoService.Enabled)
		    {
                return null;
		    }

            var state = _plinkoService.State;

            // A null IsHighRollerRoom counts as false, so such a state is shown only by the
            // regular factory.
            if (state == null || state.IsHighRollerRoom.GetValueOrDefault() != IsHighRollerScroll)
            {
                return null;
            }

            return new TileIconPlinko(state);
		}

	    public virtual bool IsHighRollerScroll => false;

        protected override string FeatureClientProperty => "plinko.iconPages";
	}

    public class HrrPlinkoIconFactory : PlinkoIconFactory
    {
        public HrrPlinkoIconFactory(IPlinkoService plinkoService, IClientProperties clientProperties)
            : base(plinkoService, clientProperties)
        {
        }

        public override bool IsHighRollerScroll => true;
    }


}
