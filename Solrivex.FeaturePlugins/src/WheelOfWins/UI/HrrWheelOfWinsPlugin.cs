/*
 * Plugs the high-roller wheel into the tile scroll: it hands out the icon factory, builds popup
 * views for wheel icons and decides whether the current views can be kept. The constructor
 * subscribes to the manager's progress updates and the loader's view-loaded event. Each raises
 * UpdateNeeded with null parameters, progress only when the state appears or disappears. Dispose
 * removes both subscriptions.
 */
namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Services;
    using Services;
    using Solrivex.Features.Common.GameIconsScroll;
    using Pulse.Scene;

    public class HrrWheelOfWinsPlugin : ITileScrollPlugin
    {
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly WheelOfWinsResourceLoader _featureResourceLoader;
        /// <summary>
        /// Whether the state was null at the last check, so that repeated progress ticks do not
        /// each trigger a refresh.
        /// </summary>
        private                  bool                      _featureWasNull = true;
        /// <summary>
        /// Starts with an empty handler so UpdateNeeded can be raised without a null check.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = parameters => { };

        public HrrWheelOfWinsPlugin(IWheelOfWinsManager featureManager, IClientProperties clientProperties,
            WheelOfWinsResourceLoader featureResourceLoader)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _featureResourceLoader = featureResourceLoader;

            _featureWasNull = _featureManager.State == null;

            _featureManager.ProgressUpdate += InfoUpdated;
            _featureResourceLoader.ViewLoaded += OnUpdated;
        }

        private void InfoUpdated()
        {
            var isNull = _featureManager.State == null;
            // Example: a null state before and a non-null one now flips the flag and raises one
            // update, while further ticks with a state present raise nothing.
            if (_featureWasNull != isNull)
            {
                UpdateNeeded(null);
            }

            _featureWasNull = isNull;
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new HrrWheelOfWinsIconFactory(_featureManager, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var simpleIcons = currentViews.OfType<WheelOfWinsIcon>().ToList();
            var hrrTileIcons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconWheelOfWins>().ToList();
            // Different counts of wheel views and wheel icons mean the current views cannot be
            // reused.
            if (simpleIcons.Count != hrrTileIcons.Count)
            {
                return false;
            }

            // Views are matched to icons by page number only: each view's page must hold at least
            // one wheel icon.
            var allMatch = simpleIcons.All(cv =>
                model.Pages.Any(p =>
                    p.Number == cv.Page && p.Icons.OfType<TileIconWheelOfWins>().Any()
                )
            );

            return allMatch;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconWheelOfWins wowIcon)
            {
                var view = _featureResourceLoader.CreatePopupView(wowIcon.State);
                // Tags the view with its page number, which UpdateIfCan later compares against the
                // model's pages.
                view.Page = page.Number;
                return view;
            }

            return null;
        }

        public void Dispose()
        {
            _featureManager.ProgressUpdate -= InfoUpdated;
            _featureResourceLoader.ViewLoaded -= OnUpdated;
        }
    }
}
