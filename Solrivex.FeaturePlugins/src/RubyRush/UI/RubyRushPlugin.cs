/*
 * Connects the manager's events to the lobby tile scroll. The plugin remembers whether the manager
 * had a state and raises UpdateNeeded only when that changes; an ended feature forces a full
 * reload instead. It creates the icon factory, checks whether existing tile views still fit a new
 * model, and builds a RubyRushIcon view for each event tile. The constructor subscribes to both
 * manager events, and Dispose removes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.RubyRush.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Lobby scroll and multi-feature banner plugin: supplies the event tile and its view, and asks
    /// for a rebuild when the event appears or goes away.
    /// </summary>
    public class RubyRushPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly IRubyRushManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Records whether the state was null at the last check. It is seeded in the constructor,
        /// so the first ProgressUpdate raises an update only on a real change.
        /// </summary>
        private bool _stateWasNull;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public RubyRushPlugin(IRubyRushManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;

            _stateWasNull = _featureManager.State == null;
            _featureManager.ProgressUpdate += OnProgressUpdate;
            _featureManager.EndFeature += OnEndFeature;
        }

        /// <summary>
        /// Only a switch between having and not having a state rebuilds the scroll; progress is
        /// redrawn by the icon itself.
        /// </summary>
        private void OnProgressUpdate()
        {
            var stateIsNull = _featureManager.State == null;
            if (stateIsNull != _stateWasNull)
            {
                _stateWasNull = stateIsNull;
                // Passes null parameters, unlike the forced reload that OnEndFeature requests.
                UpdateNeeded(null);
            }
        }

        private void OnEndFeature()
        {
            // Ending always forces a rebuild with icon reload, without consulting or updating
            // _stateWasNull.
            UpdateNeeded(new TileScrollPluginUpdateParameters { IsForce = true, ReloadIcons = true });
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new RubyRushIconFactory(_featureManager, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            // Returns true only when the number of event views equals the number of event tiles
            // and each view's Page names a page that holds such a tile. Views on pages 1 and 2
            // against a single tile on page 1 give 2 against 1, so the result is false.
            var views = currentViews.OfType<RubyRushIcon>().ToList();
            var icons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconRubyRush>().ToList();

            if (views.Count != icons.Count)
                return false;

            return views.All(v => model.Pages.Any(p => p.Number == v.Page && p.Icons.OfType<TileIconRubyRush>().Any()));
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            // Tiles of any other type get no view from this plugin.
            if (!(tileIcon is TileIconRubyRush))
                return null;

            var view = _viewFactory.CreateView<RubyRushIcon>();
            // The page number is stored so UpdateIfCan can match this view to its page later.
            view.Page = page.Number;
            return view;
        }

        public void Dispose()
        {
            _featureManager.ProgressUpdate -= OnProgressUpdate;
            _featureManager.EndFeature -= OnEndFeature;
        }
    }
}
