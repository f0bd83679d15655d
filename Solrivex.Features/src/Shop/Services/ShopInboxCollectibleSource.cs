/*
 * Inbox collectibles source named "shop" that turns newly received compensations into a deferred
 * tooltip. ProcessCollectibles chooses between no notification, a generic tooltip for several
 * entries, and a tooltip built for one collectible. The returned CollectiblesNotification carries
 * one of the two show methods, which later receives the top buttons provider and the collectibles
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.InboxCollectibles.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse.Scene;
using static MetroLog.LogManagerFactory;

namespace Solrivex.Features.Shop.Services
{
    public class ShopInboxCollectibleSource : IInboxCollectibleSource
    {
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IViewFactory _viewFactory;

        public bool IsEnabled() => true;

        public string SourceName => "shop";


        public ShopInboxCollectibleSource(
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IBundleItemParameterHelper parameterHelper,
            IViewFactory viewFactory
        )
        {
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _parameterHelper = parameterHelper;
            _viewFactory = viewFactory;
        }

        public async Task<CollectiblesNotification> ProcessCollectibles(List<SimpleCompensationDTO> newCollectibles)
        {
            // A null or empty list yields no notification.
            if ((newCollectibles?.Count ?? 0) == 0)
            {
                return null;
            }

            // Only the first entry's gifts are checked; if it has none, nothing is shown even when
            // later entries have gifts.
            if (newCollectibles[0].Gifts.Count <= 0)
            {
                return null;
            }


            // Two or more entries get the generic tooltip, which shows none of their content.
            if (newCollectibles.Count > 1) // multiple currencies
            {
              return new CollectiblesNotification(ShowInboxTooltipForManyCurrencies);
            }

            return new CollectiblesNotification(ShowInboxCollectibles);
        }


        private Task ShowInboxCollectibles(ITopButtonsProvider topButtonsProvider,
            List<SimpleCompensationDTO> collectibles)
        {
            Node node = null;
            SimpleCompensationDTO compensationDto = null;
            // Takes entries in order and keys each by its first gift's currency; e.g. if the first
            // currency has no default scene but the second does, the second entry is shown.
            foreach (var collectible in collectibles)
            {
                var currency = collectible.Gifts[0].CurrencyType;
                node = _defaultSceneLoaderConfiguration.LoadDefaultScene("paymentPage.inboxNotificationItem", currency);
                if (node != null)
                {
                    compensationDto = collectible;
                    break;
                }
            }

            if (node != null)
            {
                node.Initialize();
                // The node is initialized before the first gift's parameters are applied to it.
                _parameterHelper.SetCompensationItem(node, compensationDto.Gifts[0], false);
                return topButtonsProvider.TopButtons.ShowCustomInboxTooltip(node, "Modes", "show", "hide");
            }

            // When no currency had a scene, no tooltip is shown and an already completed task is
            // returned.
            return Task.FromResult(VoidType.Value);
        }

        private Task
            ShowInboxTooltipForManyCurrencies(
                ITopButtonsProvider topButtonsProvider,
                List<SimpleCompensationDTO> collectibles)
        {
            // A fixed view type is used; the collectibles list is not read.
            var node = _viewFactory.CreateView<PopupsLobbyTooltipsgeneral_inbox_notificationViewBase>();
            if (node == null)
            {
                return Task.FromResult(VoidType.Value);
            }

            return topButtonsProvider.TopButtons.ShowCustomInboxTooltip(node, "Modes", "show", "hide");
        }
    }
}
