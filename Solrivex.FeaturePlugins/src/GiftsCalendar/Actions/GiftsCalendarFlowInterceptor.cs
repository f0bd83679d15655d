/*
 * Adds the "daily_gift_calendar" flow action, the name ShowGiftsCalendarAction is registered
 * under, to the Before list of a "BackToLobby" flow, but only when the client property
 * giftsCalendar.triggerOnBackToLobby is true.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Actions
{
    public class GiftsCalendarFlowInterceptor : FilteredFlowInterceptor
    {
        private readonly IClientProperties _clientProperties;

        public GiftsCalendarFlowInterceptor(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        protected override bool ShouldProcessFlow(FlowDescription description)
        {
            // The property defaults to false, so an unset property leaves the flow unchanged.
            return description.Type == "BackToLobby" &&
                _clientProperties.Get("giftsCalendar.triggerOnBackToLobby", false);
        }

        protected override void DoProcess(FlowDescription description)
        {
            description.Before.Add(new FlowActionDescription("daily_gift_calendar"));
        }
    }
}
