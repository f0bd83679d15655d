/*
 * Sets an end-of-free-spins price label by trying candidate texts in turn until the label's font
 * can draw one, then sends one analytics event naming the outcome. SetRebuyPrice reads the product
 * from the formatter's cache and asks the formatter for the local text. It tests each candidate
 * with TrySetPrice, which writes the node only when the candidate passes. ReplaceCurrency builds
 * the second candidate from a client property.
 */
using System;
using System.Linq;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Common.Payments.PriceFormatting {
    using Analytics;
    using Analytics.ClientEventsTracking;
    using Services;
    using static Services.Properties;
    using Util;

    /// <summary>
    /// Tries the store's price, then one with currency symbols replaced by the code, then USD. It
    /// reports which one it used.
    /// </summary>
    public class EndFreeSpinsPriceFormatter {
        public const string EndFreeSpinsEventName = "end_free_spins";
        public const string NullCurrencyEventValue = "null_currency";

        private readonly IPriceFormatter _priceFormatter;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analyticsService;

        public EndFreeSpinsPriceFormatter(IPriceFormatter priceFormatter,
            IClientProperties clientProperties, IAnalyticsService analyticsService) {
            _priceFormatter = priceFormatter;
            _clientProperties = clientProperties;
            _analyticsService = analyticsService;
        }

        public void SetRebuyPrice(TextRendererNode textNode, string providerProductId, double price) {
            // Only the cache is read here, so a product that was never fetched counts as not
            // cached and gets the USD text.
            var cachedProduct = _priceFormatter.ProductCache.GetCachedProduct(providerProductId);

            // A cached product with no currency is reported. A product that is not cached at all
            // falls back silently.
            if (cachedProduct?.LocalCurrencyCode == null) {
                if (cachedProduct != null) {
                    _analyticsService.TrackEvent(
                        new FluentClientEvent("local_price_formatting", EndFreeSpinsEventName)
                            .WithEventValue(NullCurrencyEventValue)
                            .WithSubfeature(providerProductId)
                            .WithAdditionalParams(NumberFormatter.FormatMoney(price)));
                }

                textNode.Text = NumberFormatter.FormatMoney(price);
                return;
            }

            var formattedPrice = _priceFormatter.GetFormattedPrice(providerProductId, price);
            // A true result means the node already shows formattedPrice, so only the event is left
            // to send.
            if (TrySetPrice(textNode, formattedPrice)) {
                _analyticsService.TrackEvent(
                    new FluentClientEvent("local_price_formatting", EndFreeSpinsEventName)
                        .WithEventValue("displayed_store_currency")
                        .WithSubfeature(providerProductId)
                        .WithAdditionalParams(formattedPrice));
                return;
            }

            // cachedProduct is non-null here, because the null-currency branch has already
            // returned. For example, "12,99 zł" with code PLN becomes "12,99 PLN".
            formattedPrice = ReplaceCurrency(formattedPrice, cachedProduct.LocalCurrencyCode);
            if (TrySetPrice(textNode, formattedPrice)) {
                _analyticsService.TrackEvent(
                    new FluentClientEvent("local_price_formatting", EndFreeSpinsEventName)
                        .WithEventValue("displayed_replacement_currency")
                        .WithSubfeature(providerProductId)
                        .WithAdditionalParams(formattedPrice));
                return;
            }

            textNode.Text = NumberFormatter.FormatMoney(price);

            // formattedPrice still holds the rejected replacement text, so the event records what
            // failed and not the USD text that is shown.
            _analyticsService.TrackEvent(
                new FluentClientEvent("local_price_formatting", EndFreeSpinsEventName)
                    .WithEventValue("rollback_to_usd_price")
                    .WithSubfeature(providerProductId)
                    .WithAdditionalParams(formattedPrice));
        }

        private string ReplaceCurrency(string formattedPrice, string localCurrencyCode) {
            // The default list is used when the property is absent. Each symbol found is replaced
            // with the currency code.
            var currenciesToReplace =
                _clientProperties.Get("localPriceFormatting.currenciesToSubstituteInEndFreeSpins",
                    "€, грн., ₴, £, ₽, Z$, kr, Kč, Rp, ₺, RM, ₪, zł, R$, ฿, ₱");
            // Splitting on both spaces and commas means no symbol can contain a space. For
            // example, "€, kr" yields "€" and "kr".
            var splitted = currenciesToReplace.Split(new[] {' ', ','}, StringSplitOptions.RemoveEmptyEntries);
            // Longest first, so "R$" is replaced before "R" or "$" could split it.
            splitted.OrderByDescending(s => s.Length).DoForEach(s => {
                // string.Replace swaps every occurrence of the symbol, not only the first.
                formattedPrice = formattedPrice.Replace(s, localCurrencyCode);        
            });

            return formattedPrice;
        }

        /// <summary>
        /// The text is set only when every visible character has a glyph.
        /// </summary>
        private static bool TrySetPrice(TextRendererNode textNode, string price) {
            // The candidate is measured before the node's text is set, so a rejected candidate
            // never appears on the node.
            var rp = textNode.RenderContext.GetRenderParameters(price);
            for (var i = 0; i < rp.Glyphs.Length; i++) {
                // Glyphs are matched to characters of price by index. A missing glyph is accepted
                // only for whitespace or format characters.
                if (rp.Glyphs[i].Glyph == null && !LocalCurrencyPriceFormatter.CanIgnoreUnknownChar(price[i])) {
                    return false;
                }
            }

            textNode.Text = price;
            return true;
        }
    }
}
