/*
 * Gifts calendar popup view that adds nothing to DailyBonusCalendarViewBase and only forwards the
 * root node.
 */
using Solrivex.FeaturePlugins.GiftsCalendar.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GiftsCalendar.UI
{
    public class GiftsCalendarPopupView : DailyBonusCalendarViewBase
    {
        public GiftsCalendarPopupView(Node root) : base(root) { }
    }
}
