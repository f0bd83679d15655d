/*
 * Entry points for price formatting. SetupLocalPriceSafe passes a node and a payment option to
 * SetTextNodePrice. The Prepare overloads narrow a payment page to its options, then to provider
 * product ids, and load those ids into the formatter's product cache. A
 * LocalCurrencyPriceFormatter finds local prices only for products cached this way, so formatting
 * before the Prepare task completes gives USD text.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;
using System.Threading.Tasks;

namespace Solrivex.Common.Payments.PriceFormatting {
    public static class PriceFormatterExtensions {
        public static void SetupLocalPriceSafe(
            this TextRendererNode textNode,
            IPriceFormatter priceFormatHelper, PaymentOptionBase paymentOption) {
            priceFormatHelper.SetTextNodePrice(textNode, paymentOption.ProviderProductId, paymentOption.Price);
        }

        public static void SetupLocalPriceSafe(
            this TextRendererNode textNode,
            IPriceFormatter priceFormatHelper, string providerProductId, double price) {
            priceFormatHelper.SetTextNodePrice(textNode, providerProductId, price);
        }

        public static Task Prepare(this IPriceFormatter priceFormatter, PaymentPageDTO paymentPage, bool isSubscription = false) {
            return priceFormatter.Prepare(paymentPage.PaymentOptions, isSubscription);
        }

        public static Task Prepare(this IPriceFormatter priceFormatter, List<PaymentOptionDTO> paymentOptions, bool isSubscription = false) {
            // The null-conditional passes a null option list on as null, and the next overload
            // turns that into an already completed task.
            return priceFormatter.Prepare(
                paymentOptions?.Select(option => (PaymentOptionBase) option).ToList(),
                isSubscription);
        }

        public static Task Prepare(this IPriceFormatter priceFormatter, List<PaymentOptionBase> paymentOptions, bool isSubscription = false) {
            if (paymentOptions == null)
                return Task.FromResult(true);

            return priceFormatter.Prepare(
                paymentOptions.Select(option => option.ProviderProductId).ToList(),
                isSubscription);
        }

        public static Task Prepare(this IPriceFormatter priceFormatter, List<string> providerProductIds,
            bool isSubscription = false) {
            if (providerProductIds == null)
                return Task.FromResult(true);

            // The isSubscription flag reaches the product store lookup unchanged.
            return priceFormatter.ProductCache.CacheProducts(isSubscription, providerProductIds);
        }
    }
}
