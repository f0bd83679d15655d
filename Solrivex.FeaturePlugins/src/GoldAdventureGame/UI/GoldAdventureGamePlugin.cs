/*
 * Tile scroll plugin linking the board game to the lobby scroll: it supplies the icon factory,
 * maps board game icon models to GoldAdventureGameIcon views and decides whether the current views
 * can be kept. It watches the service's StateUpdated and raises UpdateNeeded only when the state
 * switches between null and non-null. Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGamePlugin : ITileScrollPlugin, IDisposable {
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Seeded from the service in the constructor so the first StateUpdated compares against
        /// the real starting state.
        /// </summary>
        private bool _goldAdventureGameWasNull = true;

        /// <summary>
        /// The empty default handler lets UpdateNeeded be invoked with no subscribers.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => {};

        public GoldAdventureGamePlugin(
            IGoldAdventureGameService goldAdventureGameService,
            IClientProperties clientProperties,
            IViewFactory viewFactory
        ) {
            _goldAdventureGameService = goldAdventureGameService;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;

            _goldAdventureGameWasNull = _goldAdventureGameService.State == null;

            _goldAdventureGameService.StateUpdated += GoldAdventureGameInfoUpdated;
        }

        private void GoldAdventureGameInfoUpdated() {
            var currentGoldAdventureGameIsNull = _goldAdventureGameService.State == null;
            // Changes inside an existing state do not trigger an update; only appearing or
            // disappearing does.
            if (_goldAdventureGameWasNull != currentGoldAdventureGameIsNull) {
                UpdateNeeded(null);
                _goldAdventureGameWasNull = currentGoldAdventureGameIsNull;
            }
        }

        public ITileIconFactory CreateIconFactory() {
            return new GoldAdventureGameIconFactory(_goldAdventureGameService, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews) {
            var views = currentViews.OfType<GoldAdventureGameIcon>().ToList();
            var newIcons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconGoldAdventureGame>().ToList();

            // Unequal counts, e.g. two views against one model icon, mean the views cannot be
            // kept.
            if (views.Count != newIcons.Count)
                return false;

            // Each view's Page must match a model page that holds a board game icon.
            var allViewsPresent = views.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconGoldAdventureGame>().Any()));

            return allViewsPresent;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page) {

            if (tileIcon is TileIconGoldAdventureGame) {
                return _viewFactory.CreateView<GoldAdventureGameIcon>();

            }

            // Null for any icon type other than TileIconGoldAdventureGame.
            return null;
        }

        public void Dispose() {
            _goldAdventureGameService.StateUpdated -= GoldAdventureGameInfoUpdated;
        }
    }
}
