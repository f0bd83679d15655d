/*
 * Tile-scroll plugin for Hot Reels that supplies the icon factory and creates views for Hot Reels
 * icons. It tells the scroll to rebuild through UpdateNeeded when the feature ends, when its view
 * resources load, or when the state switches between absent and present. Subscriptions are made in
 * the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.HotReels.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly IHotReelsManager _hotReelsManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private readonly HotReelsResourceLoader _hotReelsResourceLoader;

        /// <summary>
        /// Starting with an empty handler means the event can be raised without a null check.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };
        public bool IsHighRollerRoom { get; set; }

        /// <summary>
        /// Starts true, so the first state update that brings a non-null state raises UpdateNeeded.
        /// </summary>
        private bool _featureWasNull = true;

        public HotReelsPlugin(IHotReelsManager hotReelsManager, IClientProperties clientProperties,
            IViewFactory viewFactory, HotReelsResourceLoader hotReelsResourceLoader)
        {
            _hotReelsManager = hotReelsManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _hotReelsResourceLoader = hotReelsResourceLoader;

            _hotReelsManager.EndHotReels += OnUpdated;
            _hotReelsManager.StateUpdated += StateUpdated;
            _hotReelsResourceLoader.ViewLoaded += OnUpdated;
        }

        private void StateUpdated()
        {
            // Only a change between null and non-null raises an update. Changes to an existing
            // state's contents do not.
            var currentIsNull = _hotReelsManager.State == null;

            if (_featureWasNull != currentIsNull)
            {
                UpdateNeeded(null);
                _featureWasNull = currentIsNull;
            }
        }

        public void Dispose()
        {
            _hotReelsManager.EndHotReels -= OnUpdated;
            _hotReelsManager.StateUpdated -= StateUpdated;
            _hotReelsResourceLoader.ViewLoaded -= OnUpdated;
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            // IsHighRollerRoom is read here, so it must be set before the factory is requested.
            return new HotReelsIconFactory(_hotReelsManager, _clientProperties, IsHighRollerRoom);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var currentView = currentViews.FirstOrDefault(v => v is HotReelsIcon);
            var newView = model.Pages.SelectMany(p => p.Icons).OfType<TileIconHotReels>().FirstOrDefault();
            // Parsed as (currentView == null) == (newView == null), so this is true when both
            // exist or neither exists.
            var update = currentView == null == (newView == null);
            return update; // Only try to update mode, don't remove/restore view
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconHotReels)
            {
                // The view is built by the resource loader from the icon's campaign state. Any
                // other icon type gets no view from this plugin.
                return _hotReelsResourceLoader.CreatePopupView((tileIcon as TileIconHotReels).State);
            }

            return null;
        }
    }
}
