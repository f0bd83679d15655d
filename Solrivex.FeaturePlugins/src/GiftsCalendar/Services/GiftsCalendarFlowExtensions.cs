/*
 * Lets callers ask the flow coordinator to run the daily_gift_calendar flow, built from one action
 * of the same name. The flow is awaited without returning to the caller's context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Services
{
    public static class GiftsCalendarFlowExtensions
    {
        public static async Task ShowGiftsCalendarIfNeeded(this IFlowCoordinator flowCoordinator)
        {
            var action = new FlowActionDescription("daily_gift_calendar");
            var flow = new FlowDescription("daily_gift_calendar", action);
            await flowCoordinator.ExecuteFlow(flow).ConfigureAwait(false);
        }
    }
}
