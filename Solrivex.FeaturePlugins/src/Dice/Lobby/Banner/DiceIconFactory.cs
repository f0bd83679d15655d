/*
 * Builds the dice tile model for lobby icon pages. The page restriction is left to the base class,
 * which is given the client property key below.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Dice.Services;

namespace Solrivex.FeaturePlugins.Dice.Lobby.Banner
{
    public class DiceIconFactory : PageRestrictedIconFactory
    {
        private readonly IDiceManager _featureManager;

        public DiceIconFactory(IDiceManager featureManager, IClientProperties clientProperties) : base(clientProperties)
        {
            _featureManager = featureManager;
        }
        
        /// <inheritdoc />
        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // Returns null when the feature is unavailable, so no dice tile is placed. Otherwise
            // the tile holds the current State reference.
            if (!_featureManager.IsFeatureAvailable)
                return null;

            return new TileIconDice(_featureManager.State);
        }
        
        protected override string FeatureClientProperty => "features.dice.iconPages";
    }
}
