/*
 * Picks the price text for a product. When local formatting is on and the product cache holds the
 * product with a currency code, it uses the store's local price string, optionally with "$"
 * replaced by a configured symbol or by the currency code; otherwise it formats the USD amount.
 * SetTextNodePrice then checks that the node can draw every character. If it cannot, it falls back
 * to the USD text and reports an analytics event.
 */
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Common.Payments.PriceFormatting {
    using System.Globalization;
    using System.Linq;
    using Analytics;
    using Analytics.ClientEventsTracking;
    using Autofac;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Operations;
    using static Services.Properties;

    public class LocalCurrencyPriceFormatter : IPriceFormatter {
        public const string EventType = "local_price_formatting";
        public const string UnknownSymbolEventName = "unknown_symbol";

        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger<LocalCurrencyPriceFormatter>();

        private readonly IProductCache _productCache;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analyticsService;

        public LocalCurrencyPriceFormatter(IProductCache productCache,
            IClientProperties clientProperties, IAnalyticsService analyticsService) {
            _productCache = productCache;
            _clientProperties = clientProperties;
            _analyticsService = analyticsService;
        }

        public string GetFormattedPrice(string providerProductId, double usdPrice) {
            // The flag defaults to true when the property is absent.
            if (!_clientProperties.Get("features.localPriceFormatting.enabled", true)) {
                return NumberFormatter.FormatMoney(usdPrice);
            }

            var cachedProduct =
                _productCache.GetCachedProduct(providerProductId);

            if (cachedProduct != null && cachedProduct.LocalCurrencyCode != null) {
                var currenciesToReplaceDollarBoolean = _clientProperties.Get(
                    "localPriceFormatting.currenciesToSubstituteDollarSign", "");

                // This is a plain substring test on the property text, so a code found anywhere in
                // that text qualifies.
                if (currenciesToReplaceDollarBoolean.Contains(cachedProduct.LocalCurrencyCode)) {
                    return 
                        cachedProduct.LocalCurrencyString.Replace(
                            "$",
                            GetReplacementForDollar(cachedProduct));
                }

                return cachedProduct.LocalCurrencyString;
            }

            return NumberFormatter.FormatMoney(usdPrice);
        }

        private string GetReplacementForDollar(IProduct product) {
            var res = 
                _clientProperties.Get<string>(
                    LocalPriceFormatting.DollarSubstitute(product.LocalCurrencyCode), null);

            // Example: local string "$4.99", code "CAD" and no substitute property give "CAD4.99".
            return res != null
                ? res
                : product.LocalCurrencyCode;
        }

        public IProductCache ProductCache => _productCache;

        public void SetTextNodePrice(TextRendererNode textNode, string productId, double usdPrice) {
            var price = GetFormattedPrice(productId, usdPrice);
            textNode.Text = price;
            SetNodeTextSafe(textNode, productId, usdPrice, price);
        }

        /// <summary>
        /// Whitespace and format characters such as bidi marks can lack a glyph without harming the
        /// text, so they do not trigger the fallback.
        /// </summary>
        public static bool CanIgnoreUnknownChar(char c)
        {
            return char.IsWhiteSpace(c) ||
                   CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.Format;
        }

        public void SetNodeTextSafe(TextRendererNode textNode, string productId, double usdPrice, string price) {
            var rp = textNode.RenderContext.GetRenderParameters(price);
            // Glyph i is paired with price[i], so this relies on one glyph per character of the
            // string.
            for (var i = 0; i < rp.Glyphs.Length; i++) {
                if (rp.Glyphs[i].Glyph == null && !CanIgnoreUnknownChar(price[i])) {
                    // The event carries the node id, the node's current text and the product id.
                    _analyticsService.TrackEvent(
                        new FluentClientEvent(EventType, UnknownSymbolEventName)
                            .WithEventValue(textNode.Id)
                            .WithAdditionalParams(textNode.Text)
                            .WithSubfeature(productId));
                    // The loop stops at the first character it cannot draw, and the USD text is
                    // not checked again.
                    textNode.Text = NumberFormatter.FormatMoney(usdPrice);
                    return;
                }
            }
        }
    }
}
