/*
 * Plugs the daily draw into the tile scroll. It hands out the icon factory and builds the node for
 * a daily draw tile through the resource loader. It asks the scroll to refresh when the resource
 * finishes downloading or when the service reports that the draw has ended. UpdateIfCan tells the
 * scroll whether its current views still fit the model without a rebuild.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Features.DailyDraw.Services;

    using Pulse.Scene;

    public class DailyDrawPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly DailyDrawResourceLoader _dailyDrawResourceLoader;
        private readonly IDailyDrawService _dailyDrawService;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = p => { };

        public DailyDrawPlugin(DailyDrawResourceLoader dailyDrawResourceLoader, IDailyDrawService dailyDrawService)
        {
            _dailyDrawResourceLoader = dailyDrawResourceLoader;
            _dailyDrawService = dailyDrawService;
            _dailyDrawResourceLoader.ViewLoaded += OnUpdated;
            // Both sources raise UpdateNeeded with null parameters, and Dispose detaches both
            // handlers.
            _dailyDrawService.TimerElapsed += OnUpdated;
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public void Dispose()
        {
            _dailyDrawResourceLoader.ViewLoaded -= OnUpdated;
            _dailyDrawService.TimerElapsed -= OnUpdated;
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new DailyDrawIconFactory(_dailyDrawService);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var scene = currentViews.FirstOrDefault(v => v is DailyDrawView);
            var icon = model.Pages.SelectMany(p => p.Icons).OfType<TileIconDailyDraw>().FirstOrDefault();

            // A rebuild is needed when only one of the shown view and the model icon exists. For
            // example, a draw that has just expired leaves a view but no icon, so false is
            // returned.
            if (scene == null != (icon == null))
            {
                return false;
            }

            // When neither exists there is nothing to update.
            if (icon == null)
            {
                return true;
            }

            // A fresh view is built only to see whether it would be a default one. For example,
            // once the download finishes, the new view is not default while the shown one still
            // is, so false is returned. The temporary view is disposed before returning.
            var scene2 = this._dailyDrawResourceLoader.CreatePopupView(icon.DailyDraw);
            var result = ((DailyDrawView)scene).IsDefault == scene2.IsDefault;
            scene2.Dispose();
            return result;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconDailyDraw)
            {
                return _dailyDrawResourceLoader.CreatePopupView((tileIcon as TileIconDailyDraw).DailyDraw);
            }

            return null;
        }
    }
}
