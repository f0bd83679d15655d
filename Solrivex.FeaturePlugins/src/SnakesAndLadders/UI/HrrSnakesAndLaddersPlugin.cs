/*
 * Connects Snakes and Ladders to the Hrr tile scroll. It supplies the icon factory, turns
 * TileIconSnakesAndLadders models into popup views made by the resource loader, and raises
 * UpdateNeeded when the scroll should refresh. That happens when the manager's state switches
 * between null and non-null, and each time the loader reports a loaded view. Progress updates that
 * leave the state's nullness unchanged raise nothing. The handlers attached in the constructor are
 * removed only in Dispose, so the plugin must be disposed to stop receiving manager and loader
 * events.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class HrrSnakesAndLaddersPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private readonly SnakesAndLaddersResourceLoader _featureResourceLoader;
        /// <summary>
        /// Whether state was null at the last check; InfoUpdated compares against it to detect a
        /// switch.
        /// </summary>
        private bool _featureWasNull = true;

        /// <summary>
        /// Fired when plugin internal data state changes, indicating that current ui needs to be updated.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

        public HrrSnakesAndLaddersPlugin(ISnakesAndLaddersManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory, SnakesAndLaddersResourceLoader featureResourceLoader)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _featureResourceLoader = featureResourceLoader;
            // Sampled at construction, so the first ProgressUpdate raises UpdateNeeded only if
            // nullness changed since then.
            _featureWasNull = _featureManager.State == null;

            _featureManager.ProgressUpdate += InfoUpdated;
            _featureResourceLoader.ViewLoaded += OnUpdated;
        }

        /// <summary>
        /// For example, null at construction and then present raises once; further updates with
        /// state present raise nothing; state going back to null raises again.
        /// </summary>
        private void InfoUpdated()
        {
            var featureIsNull = _featureManager.State == null;

            if (_featureWasNull != featureIsNull)
            {
                UpdateNeeded(null);

                _featureWasNull = featureIsNull;
            }
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        /// <summary>
        /// Creates a factory for icons for the current plugin type.
        /// </summary>
        public virtual ITileIconFactory CreateIconFactory()
        {
            return new HrrSnakesAndLaddersIconFactory(_featureManager, _clientProperties);
        }

        /// <summary>
        /// Returns true if update was done in current UI.
        /// </summary>
        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            // Returns false when the number of existing views differs from the number of models.
            // Otherwise it returns true only if each view's Page matches a page that still holds a
            // Snakes and Ladders icon; views on pages 1 and 3 pass only while pages 1 and 3 both
            // have such an icon.
            var currentSnakesAndLaddersViews = currentViews.OfType<SnakesAndLaddersIcon>().ToList();
            var pluginSnakesAndLaddersModels = model.Pages.SelectMany(p => p.Icons).OfType<TileIconSnakesAndLadders>().ToList();

            if (currentSnakesAndLaddersViews.Count != pluginSnakesAndLaddersModels.Count)
            {
                return false;
            }

            var allCurrentViewsValid = currentSnakesAndLaddersViews.All(cv =>
                model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconSnakesAndLadders>().Any()));

            return allCurrentViewsValid;
        }

        /// <summary>
        /// Creates view node for the tile model.
        /// </summary>
        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconSnakesAndLadders snakesAndLaddersIcon)
            {
                // Each call creates a fresh popup view from the icon's state; its Page is set so
                // UpdateIfCan can match it to a page later.
                var view = _featureResourceLoader.CreatePopupView(snakesAndLaddersIcon.State);
                view.Page = page.Number;

                return view;
            }

            // Icons of other types are ignored and produce no view.
            return null;
        }

        public void Dispose()
        {
            _featureManager.ProgressUpdate -= InfoUpdated;
            _featureResourceLoader.ViewLoaded -= OnUpdated;
        }
    }
}
