/*
 * Links the shared booster holder to the tile scroll by handing out a new icon factory on each
 * call and building a TurboWinIcon view for turbo-win tiles, with null for any other tile.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.TurboWins;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.TurboWins.UI
{
    public class TurboWinPlugin : ITileScrollPlugin
    {
        private readonly TurboWinHolder _turboWinHolder;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Starts with an empty handler so raising it needs no null check; nothing in this class
        /// raises it.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };
        
        public TurboWinPlugin(
            TurboWinHolder turboWinHolder,
            IViewFactory viewFactory
        )
        {
            _turboWinHolder = turboWinHolder;
            _viewFactory = viewFactory;
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new TurboWinIconFactory(_turboWinHolder);
        }

        public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews)
        {
            // Always reports success and leaves the current views as they are.
            return true;
        }
        
        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconTurboWin)
            {
                // The view is created through the view factory rather than constructed directly.
                return _viewFactory.CreateView<TurboWinIcon>();
            }

            return null;
        }
    }
}
