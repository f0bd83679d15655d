/*
 * Sends one analytics event, type "TurboWin" named "TimerEndPopupEventValue", whose value is the
 * GetDescription text of the given TimerEndTurboWinPopup. The two false flags are passed through
 * to TrackEvent as they stand.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.TurboWins.ClientEvents
{
    public class TurboWinClientEvents : ITurboWinClientEvents
    {
        private const string EventType = "TurboWin";
        private const string TimerEndPopupEventName = "TimerEndPopupEventValue";
        private readonly IAnalyticsService _analyticsService;


        public TurboWinClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void TimerEndTurboWinPopup(TimerEndTurboWinPopup value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, TimerEndPopupEventName)
                .WithEventValue(value.GetDescription()), false, false);
        }
    }
}
