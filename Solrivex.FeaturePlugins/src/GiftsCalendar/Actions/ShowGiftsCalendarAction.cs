/*
 * Flow action registered as "daily_gift_calendar" that opens the gifts calendar main popup only
 * when the service is enabled, its resources are ready and at least one consecutive prize can be
 * rewarded; otherwise it returns a completed task and shows nothing.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GiftsCalendar.Services;
using Solrivex.FeaturePlugins.GiftsCalendar.UI;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Actions
{
    [FlowAction("daily_gift_calendar")]
    internal class ShowGiftsCalendarAction : IFlowAction
    {
        private readonly IGiftsCalendarService _giftsCalendarService;

        public ShowGiftsCalendarAction(IGiftsCalendarService giftsCalendarService)
        {
            _giftsCalendarService = giftsCalendarService;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // A prize whose CanReward is null counts as not rewardable; for example, prizes with
            // CanReward null and false give no popup.
            if (!_giftsCalendarService.Enabled || !_giftsCalendarService.ResourcesReady || _giftsCalendarService.State?.ConsecutivePrizes == null ||
                !_giftsCalendarService.State.ConsecutivePrizes.Any(p => p.CanReward.GetValueOrDefault()))
            {
                return Task.FromResult(VoidType.Value);
            }

            return environment.Context.StartOperation<GiftsCalendarMainPopupOperation>();
        }
    }
}
