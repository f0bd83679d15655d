/*
 * Formats every price as plain USD and ignores the product id. Its product cache stores nothing,
 * so Prepare calls complete at once and cached lookups return null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse.Scene;

namespace Solrivex.Common.Payments.PriceFormatting {
    using Util;

    public class UsdPriceFormatter : IPriceFormatter {
        private class NullProductCache : IProductCache {
            public Task<IProduct> CacheProduct(bool isSubscription, string providerProductId) {
                return Task.FromResult<IProduct>(null);
            }

            /// <summary>
            /// Returns an empty list instead of null, so callers can enumerate the result.
            /// </summary>
            public Task<List<IProduct>> CacheProducts(bool isSubscription, IEnumerable<string> providerProductIds) {
                return Task.FromResult(new List<IProduct>());
            }

            public IProduct GetCachedProduct(string providerProductId) => null;
        }

        public void SetTextNodePrice(TextRendererNode textNode, string productId, double usdPrice) {
            textNode.Text = GetFormattedPrice(productId, usdPrice);
        }

        public string GetFormattedPrice(string productId, double usdPrice) {
            return NumberFormatter.FormatMoney(usdPrice);
        }

        public void SetNodeTextSafe(TextRendererNode textNode, string productId, double usdPrice, string price) {
            // The price argument is ignored, and the text is rebuilt from usdPrice.
            SetTextNodePrice(textNode, productId, usdPrice);
        }

        public IProductCache ProductCache { get; } = new NullProductCache();
    }
}
