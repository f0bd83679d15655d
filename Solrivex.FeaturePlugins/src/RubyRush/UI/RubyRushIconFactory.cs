using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.RubyRush.Services;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Puts the event tile on the pages named by "rubyRush.iconPages" while the event runs.
    /// </summary>
    public class RubyRushIconFactory : PageRestrictedIconFactory
    {
        private readonly IRubyRushManager _featureManager;

        public RubyRushIconFactory(IRubyRushManager featureManager, IClientProperties clientProperties)
            : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override string FeatureClientProperty => RubyRushConstants.ClientProperties.IconPages;

        /// <summary>
        /// No tile while the feature is off, has no state or has ended.
        /// </summary>
        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled || _featureManager.State == null || _featureManager.TimeToEnd.TotalSeconds <= 0)
                return null;

            return new TileIconRubyRush();
        }
    }
}
