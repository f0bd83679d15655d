/*
 * Connects scratch cards to the lobby tile scroll: it supplies the icon factory, builds a
 * ScratchCardsIcon view for each TileIconScratchCards model, judges whether existing views can be
 * reused, and raises UpdateNeeded when the manager reports progress with a non-null state. The
 * ProgressUpdate subscription made in the constructor is removed only by Dispose.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Banner
{
    public class ScratchCardsPlugin : ITileScrollPlugin, IDisposable
    {
        /// <summary>
        /// The empty default handler lets InfoUpdated raise it without a null check; it is always
        /// raised with null parameters.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };
        private readonly IScratchCardsManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;

        public ScratchCardsPlugin(IScratchCardsManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _featureManager.ProgressUpdate += InfoUpdated;
        }

        private void InfoUpdated()
        {
            var state = _featureManager.State;
            if (state == null)
            {
                return;
            }
            UpdateNeeded(null);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new ScratchCardsIconFactory(_featureManager, _clientProperties);
        }

        /// <summary>
        /// Counts must match and each view's Page must name a model page holding a scratch-card
        /// icon: with views on pages 1 and 2 and model icons on pages 1 and 3, the counts agree but
        /// page 2 fails, so the result is false.
        /// </summary>
        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var iconViews = currentViews.OfType<ScratchCardsIcon>().ToList();
            var modelIcons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconScratchCards>().ToList();
            if (iconViews.Count != modelIcons.Count)
            {
                return false;
            }

            var canUpdate = iconViews
                .All(cv => model.Pages.Any(p => p.Number == cv.Page && 
                                                p.Icons.OfType<TileIconScratchCards>().Any()));
            return canUpdate;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (!(tileIcon is TileIconScratchCards))
            {
                return null;
            }
            var view = _viewFactory.CreateView<ScratchCardsIcon>();
            // The page number stored here is what CanBeUpdated and UpdateIfCan compare later.
            view.Page = page.Number;
            return view;
        }

        public void Dispose()
        {
            _featureManager.ProgressUpdate -= InfoUpdated;
        }
    }
}
