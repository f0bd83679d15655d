/*
 * Reports one attribution event by type; the value is optional and defaults to null.
 */
namespace Solrivex.Common.Attribution
{
    public interface IAttributionEventService
    {
        void TrackAttributionEvent(string eventType, string eventValue = null);
    }
}
