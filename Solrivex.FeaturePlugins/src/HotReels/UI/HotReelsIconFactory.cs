/*
 * Creates the Hot Reels tile icon for a lobby page, or returns none. An icon is made only when the
 * feature is enabled, time remains, and the state carries an end time. The campaign's high-roller
 * flag must also match the room the factory was built for.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.HotReels.Services;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsIconFactory : PageRestrictedIconFactory
    {
        private readonly IHotReelsManager _hotReelsManager;
        private readonly bool _isHighRollerRoom;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        /// <summary>
        /// The room flag is fixed for the factory's lifetime, taken when the plugin creates the
        /// factory.
        /// </summary>
        public HotReelsIconFactory(IHotReelsManager hotReelsManager, IClientProperties clientProperties, bool isHighRollerRoom) : base(clientProperties)
        {
            _hotReelsManager = hotReelsManager;
            _isHighRollerRoom = isHighRollerRoom;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // Two gates apply: the manager must be enabled with a positive time to end, and the
            // state itself must carry a TimeToEnd value.
            var hotReelsFeature = _hotReelsManager.Enabled && _hotReelsManager.TimeToEnd.TotalSeconds > 0
                ? _hotReelsManager.State
                : null;
            if (hotReelsFeature == null || !hotReelsFeature.TimeToEnd.HasValue)
            {
                return null;
            }
            
            if (_hotReelsManager.State != null)
            {
                // A missing Hrr flag counts as a high-roller campaign, so such campaigns appear
                // only in high-roller rooms.
                var isHighRollerCampaign = _hotReelsManager.State.Hrr.GetValueOrDefault(true);

                // A mismatch in either direction hides the icon.
                if ((isHighRollerCampaign && !_isHighRollerRoom) || (!isHighRollerCampaign && _isHighRollerRoom))
                {
                    return null;
                }
            }

            return new TileIconHotReels(hotReelsFeature);
        }

        protected override string FeatureClientProperty => "features.hotReels.iconPages";
    }
}
