/*
 * Tile-scroll plugin for the clover chase feature. The constructor subscribes to
 * CloverChaseChanged, and each change raises UpdateNeeded with a null argument until Dispose
 * unsubscribes. The plugin builds the icon factory from the service and client properties, and it
 * creates a CloverChaseIcon view only for TileIconCloverChase icons, returning null for any other
 * icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChasePlugin : ITileScrollPlugin, IDisposable
    {
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public CloverChasePlugin(ICloverChaseService cloverChaseService, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _cloverChaseService = cloverChaseService;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _cloverChaseService.CloverChaseChanged += OnUpdated;
        }
        

        private void OnUpdated()
        {
            // Passes null parameters with the update request.
            UpdateNeeded(null);
        }

        public void Dispose()
        {
            _cloverChaseService.CloverChaseChanged -= OnUpdated;
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new CloverChaseIconFactory(_cloverChaseService, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            // Finds the current clover view and the model's clover icon across all pages, taking
            // the first of each.
            var view = currentViews.FirstOrDefault(v => v is CloverChaseIcon);
            var tileIcon = model.Pages.SelectMany(p => p.Icons).OfType<TileIconCloverChase>().FirstOrDefault();
            // This parses as (view == null) == (tileIcon == null). It is true when both are
            // present or both are absent, and false when only one of them exists.
            var needRefresh = view == null == (tileIcon == null);
            return needRefresh;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconCloverChase)
            {
                return _viewFactory.CreateView<CloverChaseIcon>();
            }
            return null;
        }
    }
}
