/*
 * Tracks Meta Pixel attribution events by type, optionally with custom string properties, and
 * tracks purchases with price, currency, type and content id.
 */
using System.Collections.Generic;

namespace Solrivex.Common.MetaPixelAttribution
{
    public interface IMetaPixelAttributionEventService
    {
        void TrackAttributionEvent(string eventType, Dictionary<string, string> customProperties);
        void TrackAttributionEvent(string eventType);
        void TrackPurchaseAttributionEvent(float price, string currency, string type, string contentId);
    }
}
