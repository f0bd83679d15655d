/*
 * Connects Plinko to the tile icon scroll: it supplies icon factories and popup views for Plinko
 * tiles and judges whether the current views still fit a new tile model. The constructor
 * subscribes to the service's InfoUpdated and notes whether State is null. UpdateNeeded fires only
 * when that nullness changes, and Dispose removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.FeaturePlugins.Plinko.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Plinko.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.UI
{
    public class PlinkoPlugin : ITileScrollPlugin, IDisposable
    {
        protected readonly IPlinkoService PlinkoService;
        protected readonly IClientProperties ClientProperties;

        private readonly PlinkoResourceLoader _plinkoResourceLoader;
        private bool _plinkoWasNull;

        /// <summary>
        /// Initialised to a no-op so it can be raised even when nothing has subscribed.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

        public PlinkoPlugin(IPlinkoService plinkoService, IClientProperties clientProperties, PlinkoResourceLoader plinkoResourceLoader)
        {
            PlinkoService = plinkoService;
            ClientProperties = clientProperties;
            _plinkoResourceLoader = plinkoResourceLoader;
            _plinkoWasNull = PlinkoService.State == null;

            PlinkoService.InfoUpdated += PlinkoInfoUpdated;
        }

        private void PlinkoInfoUpdated()
        {
            var plinkoIsNull = PlinkoService.State == null;

            // E.g. State going from null to set raises UpdateNeeded once, and later updates with
            // State still set raise nothing.
            if (_plinkoWasNull != plinkoIsNull)
            {
                UpdateNeeded(null);
                _plinkoWasNull = plinkoIsNull;
            }
        }

        public virtual ITileIconFactory CreateIconFactory()
        {
            return new PlinkoIconFactory(PlinkoService, ClientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var viewList = currentViews.OfType<PlinkoIcon>().ToList();
            var iconList = model.Pages.SelectMany(p => p.Icons).OfType<TileIconPlinko>().ToList();

            if (viewList.Count != iconList.Count)
                return false;

            // Once the counts match, each view's Page must name a model page that holds a Plinko
            // icon; with no Plinko views and no Plinko icons, All over an empty list gives true.
            var result = viewList.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconPlinko>().Any()));

            return result;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconPlinko plinkoIcon)
            {
                var result = _plinkoResourceLoader.CreatePopupView(plinkoIcon.State);
                // UpdateIfCan later matches this Page against the model's page numbers.
                result.Page = page.Number;
                return result;
            }

            return null;
        }

#region Dispose
        public void Dispose()
        {
            PlinkoService.InfoUpdated -= PlinkoInfoUpdated;
        }
#endregion
    }
}
