using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Lobby scroll and multi-feature banner plugin: supplies the event tile and its banner, and
    /// asks for a rebuild when the state appears or goes away or the banner's resource has loaded.
    /// </summary>
    public class SnakesAndLaddersPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly SnakesAndLaddersResourceLoader _featureResourceLoader;
        private bool _stateWasNull;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

        public SnakesAndLaddersPlugin(ISnakesAndLaddersManager featureManager, IClientProperties clientProperties,
            SnakesAndLaddersResourceLoader featureResourceLoader)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _featureResourceLoader = featureResourceLoader;

            _stateWasNull = _featureManager.State == null;
            _featureManager.ProgressUpdate += OnProgressUpdate;
            _featureResourceLoader.ViewLoaded += OnViewLoaded;
        }

        private void OnProgressUpdate()
        {
            var stateIsNull = _featureManager.State == null;
            if (stateIsNull != _stateWasNull)
            {
                _stateWasNull = stateIsNull;
                UpdateNeeded(null);
            }
        }

        private void OnViewLoaded()
        {
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new SnakesAndLaddersIconFactory(_featureManager, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var views = currentViews.OfType<SnakesAndLaddersIcon>().ToList();
            var icons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconSnakesAndLadders>().ToList();

            if (views.Count != icons.Count)
                return false;

            return views.All(v => model.Pages.Any(p => p.Number == v.Page && p.Icons.OfType<TileIconSnakesAndLadders>().Any()));
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (!(tileIcon is TileIconSnakesAndLadders icon))
                return null;

            var view = _featureResourceLoader.CreatePopupView(icon.State);
            view.Page = page.Number;
            return view;
        }

        public void Dispose()
        {
            _featureManager.ProgressUpdate -= OnProgressUpdate;
            _featureResourceLoader.ViewLoaded -= OnViewLoaded;
        }
    }
}
