/*
 * Plugs the spinner-winner feature into the tile scroll. It supplies the icon factory, builds
 * views for its tiles, and decides whether the current scroll views can be kept. The plugin tracks
 * whether State was null and raises UpdateNeeded(null) only when State changes between null and
 * non-null. Data changes inside an existing State do not rebuild the scroll. The InfoUpdated
 * subscription made in the constructor lasts until Dispose.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class SpinnerWinnerPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;
        private readonly IClientProperties _clientProperties;
        private readonly SpinnerWinnerResourceLoader _spinnerWinnerResourceLoader;
        /// <summary>
        /// The constructor overwrites this value with the service's current state.
        /// </summary>
        private bool _spinnerWinnerWasNull = true;
        /// <summary>
        /// The empty default handler lets Invoke run without a null check when there are no
        /// subscribers.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public SpinnerWinnerPlugin(
            ISpinnerWinnerService spinnerWinnerService,
            IClientProperties clientProperties,
            SpinnerWinnerResourceLoader spinnerWinnerResourceLoader)
        {
            _spinnerWinnerService = spinnerWinnerService;
            _clientProperties = clientProperties;
            _spinnerWinnerResourceLoader = spinnerWinnerResourceLoader;

            _spinnerWinnerWasNull = _spinnerWinnerService.State == null;
            _spinnerWinnerService.InfoUpdated += SpinnerWinnerInfoUpdated;
        }

        private void SpinnerWinnerInfoUpdated()
        {
            var spinnerWinnerIsNull = _spinnerWinnerService.State == null;
            if (_spinnerWinnerWasNull != spinnerWinnerIsNull)
            {
                UpdateNeeded.Invoke(null);
                // The flag is stored only after a change, so repeated updates with the same
                // nullness raise nothing.
                _spinnerWinnerWasNull = spinnerWinnerIsNull;
            }
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new SpinnerWinnerIconFactory(
                _spinnerWinnerService,
                _clientProperties);
        }

        /// <summary>
        /// Views can be kept only when the number of spinner-winner views equals the number of
        /// spinner-winner tiles on all pages, and each view's Page is a page that has such a tile.
        /// For example, one view on page 2 and one tile on page 3 gives false.
        /// </summary>
        public bool UpdateIfCan(TileModel model, System.Collections.Generic.List<BaseNode> currentViews)
        {
            var spinnerWinners = currentViews.OfType<SpinnerWinnerIcon>().ToList();
            var spinnerWinnerIcons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconSpinnerWinner>().ToList();
            if (spinnerWinners.Count != spinnerWinnerIcons.Count)
            {
                return false;
            }

            var updated = spinnerWinners.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconSpinnerWinner>().Any()));
            return updated;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconSpinnerWinner iconSpinnerWinner)
            {
                var view = _spinnerWinnerResourceLoader.CreatePopupView(iconSpinnerWinner.State);
                // Page is stored on the view so SpinnerWinnerIcon.CanBeUpdated can match it to a
                // page later.
                view.Page = page.Number;
                return view;
            }

            return null;
        }

        public void Dispose()
        {
            _spinnerWinnerService.InfoUpdated -= SpinnerWinnerInfoUpdated;
        }
    }
}
