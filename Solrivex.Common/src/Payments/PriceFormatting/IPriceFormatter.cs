/*
 * Turns a product id and a USD price into display text, either returned as a string or written
 * into a text node, and exposes the product cache behind it.
 */
using Pulse.Scene;

namespace Solrivex.Common.Payments.PriceFormatting
{
    public interface IPriceFormatter
    {
        IProductCache ProductCache { get; }

        void SetTextNodePrice(TextRendererNode textNode, string productId, double usdPrice);
        string GetFormattedPrice(string productId, double usdPrice);
    }
}
