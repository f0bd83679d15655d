/*
 * Internal refresh task kinds for the calendar UI.
 */
namespace Solrivex.FeaturePlugins.GiftsCalendar.UI
{
    internal enum GiftsCalendarRefreshTask
    {
        Coins,

        Compensation,

        GReels
    }
}
