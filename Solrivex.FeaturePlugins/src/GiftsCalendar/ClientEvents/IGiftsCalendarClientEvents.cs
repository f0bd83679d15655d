/*
 * Calendar reporting contract: one popup call with optional extra data.
 */
namespace Solrivex.FeaturePlugins.GiftsCalendar.ClientEvents
{
    public interface IGiftsCalendarClientEvents
    {
        void GiftsCalendarPopup(GiftsCalendarPopupEventValue value, string additionalData = null);
    }
}
