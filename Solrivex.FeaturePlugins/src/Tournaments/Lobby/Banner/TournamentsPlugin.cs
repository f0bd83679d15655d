/*
 * Tile-scroll plugin that wires the tournaments banner into the lobby. It supplies the icon
 * factory, builds a TournamentsIcon view for each tournaments tile, and decides whether existing
 * views can be reused for a new model. It listens to the manager's ProgressUpdate from
 * construction until Dispose and raises UpdateNeeded only when state appears or disappears.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.Tournaments.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.Lobby.Banner
{
    public class TournamentsPlugin : ITileScrollPlugin
    {
        private readonly ITournamentsManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;

        /// <summary>
        /// Remembers whether state was null at the last check, so a rebuild is requested only on a
        /// change between null and non-null.
        /// </summary>
        private bool _featureWasNull;
        
        /// <summary>
        /// Starts with an empty handler, so Invoke works even when nobody has subscribed.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public TournamentsPlugin(ITournamentsManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;

            _featureManager.ProgressUpdate += InfoUpdated;
            // Read at construction so the first ProgressUpdate is compared against the starting
            // condition.
            _featureWasNull = _featureManager.State == null;
        }

        private void InfoUpdated()
        {
            var newValue = _featureManager.State == null;
            // Updates that keep state present, or keep it absent, are ignored. For example, null →
            // state fires once, and state → new state does not fire.
            if (_featureWasNull == newValue) return;
            UpdateNeeded.Invoke(null);
            _featureWasNull = newValue;
        }


        public ITileIconFactory CreateIconFactory()
        {
            return new TournamentsIconFactory(_featureManager, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var currentIconViews = currentViews.OfType<TournamentsIcon>().ToList();

            var allIcons =
                model.Pages
                    .SelectMany(p => p.Icons)
                    .OfType<TileIconTournaments>()
                    .ToList();
            
            // A different number of tournaments views and tournaments tiles means the views cannot
            // be reused.
            if (currentIconViews.Count != allIcons.Count)
                return false;
            // Each existing view's page must still exist in the model and still hold a tournaments
            // tile.
            var tileIconViewsCanBeUpdated = currentIconViews.All(cv =>
                model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconTournaments>().Any()));

            return tileIconViewsCanBeUpdated;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            // Other tile types return null, leaving them to other plugins.
            if (!(tileIcon is TileIconTournaments))
                return null;

            var result = _viewFactory.CreateView<TournamentsIcon>();
            // The page number lets later CanBeUpdated and UpdateIfCan checks match this view to
            // its page.
            result.Page = page.Number;

            return result;
        }

        public void Dispose()
        {
            // Removes the subscription made in the constructor, so the manager no longer holds
            // this plugin.
            _featureManager.ProgressUpdate -= InfoUpdated;
        }
    }
}
