/*
 * Creates the daily draw tile icon for the icon scroll as a standalone icon. The icon wraps the
 * service's current draw data.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Features.DailyDraw.Services;

    public class DailyDrawIconFactory : FirstPageOnlyIconFactory
    {
        private readonly IDailyDrawService _dailyDrawService;

        public override TileIconFactoryType FactoryType
        {
            get => TileIconFactoryType.StandaloneIconOnlyFactory;
        }

        public DailyDrawIconFactory(IDailyDrawService dailyDrawService)
        {
            _dailyDrawService = dailyDrawService;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            var dailyDraw = _dailyDrawService.Config;
            // Null means no daily draw tile, since the service has no live draw.
            if (dailyDraw == null)
            {
                return null;
            }

            return new TileIconDailyDraw(dailyDraw);
        }
    }
}
