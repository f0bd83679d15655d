/*
 * Extends the general attribution event contract with an overload that sends an event name
 * together with a dictionary of custom string properties.
 */
using Solrivex.Common.Attribution;
using Solrivex.Common.MetaPixelAttribution;

namespace Solrivex.Common.MetaPixelAttribution
{
    public interface IMetaPixelAttributionEventService : IAttributionEventService
    {
        void TrackAttributionEvent(string eventType, System.Collections.Generic.Dictionary<string, string> customProperties);
    }
}
