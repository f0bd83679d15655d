/*
 * Calendar popup events that tell consecutive from non-consecutive reward displays, each tagged
 * with a snake_case string such as "collect_reward_clicked".
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.GiftsCalendar.ClientEvents
{
    public enum GiftsCalendarPopupEventValue
    {
        [Description("displayed")] Displayed,
        [Description("day_clicked")] DayClicked,
        [Description("consecutive_reward_shown")] ConsecutiveRewardShown,
        [Description("non_consecutive_reward_shown")] NonConsecutiveRewardShown,
        [Description("collect_reward_clicked")] CollectRewardClicked,
        [Description("closed")] Closed
    }
}
