/*
 * Creates the Snakes and Ladders tile for the Hrr icon scroll. It returns no icon unless the
 * feature is enabled, has state and that state is flagged HighRollerOnly. Otherwise it returns a
 * TileIconSnakesAndLadders wrapping the state. The base class restricts which pages get it, using
 * the IconPages client property.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class HrrSnakesAndLaddersIconFactory : PageRestrictedIconFactory
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        public override TileIconFactoryType FactoryType => TileIconFactoryType.StandaloneIconOnlyFactory;

        public HrrSnakesAndLaddersIconFactory(ISnakesAndLaddersManager featureManager, IClientProperties clientProperties)
            : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
            {
                return null;
            }

            var state = _featureManager.State;

            // A null HighRollerOnly counts as false, so the icon is left out.
            if (state == null || !(state.HighRollerOnly ?? false))
            {
                return null;
            }

            return new TileIconSnakesAndLadders(state);
        }

        protected override string FeatureClientProperty => SnakesAndLaddersConstants.ClientProperties.IconPages;
    }
}
