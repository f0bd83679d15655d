/*
 * Factory that builds the free-spins level-up tile icon for a page, passing the client-property
 * key for icon pages to its page-restricted base. InnerCreateIcon returns no icon while the
 * feature is disabled or has no state; otherwise it wraps the manager's current state in a new
 * tile icon.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner
{
    public class FreeSpinsLevelUpIconFactory : PageRestrictedIconFactory
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;
        public FreeSpinsLevelUpIconFactory(
            IFreeSpinsLevelUpManager featureManager,
            IClientProperties clientProperties 
            ) : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
            {
                return null;
            }

            // The enabled check runs first, so State is read only when the feature is on.
            var state = _featureManager.State;
            if (state == null)
                return null;
            
            return new TileIconFreeSpinsLevelUp(state);
        }
        protected override string FeatureClientProperty => "freeSpinsLevelUp.iconPages";
    }
}
