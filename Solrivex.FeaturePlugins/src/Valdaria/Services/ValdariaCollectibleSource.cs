/*
 * Supplies the inbox-collectibles tooltip for the valdaria source. It is active only when a client
 * property turns it on. For a non-empty batch of new collectibles it returns a notification whose
 * callback later builds an items-inbox view and shows it as a custom tooltip on the top buttons.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.Services
{
    public class ValdariaCollectibleSource : IInboxCollectibleSource, IInboxCollectibleHandler
    {
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;

        public ValdariaCollectibleSource(IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
        }

        public string SourceName => "valdaria";

        public bool IsEnabled()
        {
            return _clientProperties.Get("features.valdaria.showCollectiblesTooltip", false);
        }

        public async Task<CollectiblesNotification> ProcessCollectibles(List<SimpleCompensationDTO> newCollectibles)
        {
            // An empty list yields null, so no notification is raised; any non-empty count, even a
            // single item, produces one.
            if (newCollectibles.Count > 0)
                return new CollectiblesNotification(ShowInboxCollectibles);

            return null;
        }

        private Task ShowInboxCollectibles(ITopButtonsProvider topButtonsProvider,
            List<SimpleCompensationDTO> collectibles)
        {
            var itemsInboxNode = _viewFactory.CreateView<ValdariaItemsInboxViewBase>();
            var task = topButtonsProvider.TopButtons.ShowCustomInboxTooltip(itemsInboxNode, "Modes", "show", "hide");
            return task;
        }
    }
}
