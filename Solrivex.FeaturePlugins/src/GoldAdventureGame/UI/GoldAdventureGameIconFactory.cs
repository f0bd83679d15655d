/*
 * Page-restricted factory that creates the board game tile icon model only when the service is
 * enabled and has state, and otherwise returns null, leaving no icon. Page selection is left to
 * the base class, which is given the client property key below.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameIconFactory : PageRestrictedIconFactory
    {
        private readonly IGoldAdventureGameService _goldAdventureGameService;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public GoldAdventureGameIconFactory(
            IGoldAdventureGameService goldAdventureGameService,
            IClientProperties clientProperties
        ) : base(clientProperties)
        {
            _goldAdventureGameService = goldAdventureGameService;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // Null means no board game icon for this page.
            if (!_goldAdventureGameService.Enabled) return null;
            var state = _goldAdventureGameService.State;
            if (state == null) return null;
            return new TileIconGoldAdventureGame(state);
        }

        protected override string FeatureClientProperty => "goldAdventureGame.banner.iconPages";
    }
}
