using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Puts the event tile on the lobby pages named by the icon pages property while the event
    /// runs; a state for high rollers only gets its tile from the high roller factory instead.
    /// </summary>
    public class SnakesAndLaddersIconFactory : PageRestrictedIconFactory
    {
        private readonly ISnakesAndLaddersManager _featureManager;

        public SnakesAndLaddersIconFactory(ISnakesAndLaddersManager featureManager, IClientProperties clientProperties)
            : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override string FeatureClientProperty => SnakesAndLaddersConstants.ClientProperties.IconPages;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            var state = _featureManager.State;
            if (!_featureManager.Enabled || state == null || state.HighRollerOnly == true || _featureManager.TimeToEnd.TotalSeconds <= 0)
                return null;

            return new TileIconSnakesAndLadders(state);
        }
    }
}
