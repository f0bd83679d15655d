/*
 * Connects the Chili Chase service to the tile scroll. A state change or a finished view load
 * raises UpdateNeeded with null parameters. The factory then decides whether a tile exists, and
 * CreateViewForIcon asks the resource loader for a popup view built from that tile's state.
 * Dispose detaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChasePlugin : ITileScrollPlugin, IDisposable
    {
        private readonly IChiliChaseService _chiliChaseService;
        private readonly ChiliChaseResourceLoader _chiliChaseResourceLoader;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public ChiliChasePlugin(IChiliChaseService chiliChaseService, ChiliChaseResourceLoader chiliChaseResourceLoader)
        {
            _chiliChaseService = chiliChaseService;
            _chiliChaseResourceLoader = chiliChaseResourceLoader;
            _chiliChaseService.ChiliChaseChanged += OnUpdated;
            _chiliChaseResourceLoader.ViewLoaded += OnUpdated;
        }

        public void Dispose()
        {
            _chiliChaseService.ChiliChaseChanged -= OnUpdated;
            _chiliChaseResourceLoader.ViewLoaded -= OnUpdated;
        }

        void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new ChiliChaseIconFactory(_chiliChaseService);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var currentTile = currentViews.FirstOrDefault(v => v is ChiliChaseIcon);
            var modelTile = model.Pages.SelectMany(p => p.Icons).OfType<TileIconChiliChase>().FirstOrDefault();
            // Parses as (modelTile == null) == (currentTile == null). It is true when the model
            // and the current views agree on the tile's presence, either both having one or
            // neither. It is false when only one side has it.
            bool updateNeeded = modelTile == null == (currentTile == null);
            return updateNeeded;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconChiliChase)
            {
                // The view receives the state snapshot captured when the factory created the icon.
                return _chiliChaseResourceLoader.CreatePopupView((tileIcon as TileIconChiliChase).ChiliChase);
            }
            return null;
        }
    }
}
