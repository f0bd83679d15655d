/*
 * Builds the inbox view for a personal offer. It first prepares the price formatter for the
 * offer's payment options and caches the product of its main payment option. It then asks the
 * resource loader for a downloaded view, and falls back to a factory-made view when none comes
 * back. The display type string chooses between the multi-option and single-option view. The view
 * is initialized when it is a BaseNode, and its priority is offset from the offer's inbox
 * priority.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.View;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.PersonalOffers.UI;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Services
{
    public class InboxPersonalOfferItemManager : IInboxPersonalOfferItemManager
    {
        private readonly IPriceFormatter _priceFormatter;
        private readonly IViewFactory _viewFactory;
        private readonly IPersonalOfferResourceLoader _personalOfferResourceLoader;

        public InboxPersonalOfferItemManager(IPriceFormatter priceFormatter,
                                             IViewFactory viewFactory,
                                             IPersonalOfferResourceLoader personalOfferResourceLoader)
        {
            _priceFormatter = priceFormatter;
            _viewFactory = viewFactory;
            _personalOfferResourceLoader = personalOfferResourceLoader;
        }
		
        public async Task<IInboxPersonalOfferView> CreateInboxPersonalOfferView(PersonalOfferDTO offer)
        {
            // Both awaits complete before any view is created, so price preparation and product
            // caching always come first.
            await _priceFormatter.Prepare(offer.PaymentOptions, false).ConfigureAwait(false);
            await _priceFormatter.ProductCache.CacheProduct(isSubscription: false, providerProductId: offer.PaymentOption.ProviderProductId).ConfigureAwait(false);

            IInboxPersonalOfferView personalOfferView;

            // DisplayType is matched by its description string, and any other value, including
            // null, takes the single-option path.
            if (offer.DisplayType == DisplayType.MultiOptionWithoutScroll.GetDescription())
            {
                personalOfferView = await _personalOfferResourceLoader.CreateInboxMultiplePersonalOfferView(offer).ConfigureAwait(false);
                // A null result from the loader falls back to the built-in view made by the
                // factory.
                personalOfferView = personalOfferView ?? _viewFactory.CreateView<InboxMultiplePersonalOfferView>();
            }
            else
            {
                personalOfferView = await _personalOfferResourceLoader.CreateInboxPersonalOfferView(offer).ConfigureAwait(false);
                personalOfferView = personalOfferView ?? _viewFactory.CreateView<InboxPersonalOfferView>();
            }

            (personalOfferView as BaseNode)?.Initialize();

            if (personalOfferView != null)
            {
                // Priority is 1000 plus the inbox priority, with a missing value counting as 0;
                // e.g. InboxPriority 5 gives 1005 and null gives 1000.
                personalOfferView.Priority = 1000 + offer.InboxPriority.GetValueOrDefault();
            }
            
            return personalOfferView;
        }
    }
}
