/*
 * Sends level-up challenge analytics events through the analytics service, all under one event
 * type. Each method picks an event name and attaches the description of the given enum value as
 * the event value. The lotto and win methods choose between their free and paid names by the bool
 * flag.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.Features.LevelUpChallenge.ClientEvents
{
    public class LevelUpChallengeClientEvents : ILevelUpChallengeClientEvents
    {
        public const string EventType = "level_up_challenge";
        public const string StartEventName = "start_popup";
        public const string FreeEventName = "free_lotto";
        public const string PaidEventName = "paid_lotto";
        public const string WinFreeEventName = "win_free_popup";
        public const string WinPaidEventName = "win_paid_popup";

        private readonly IAnalyticsService _analyticsService;

        public LevelUpChallengeClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void StartPopupEvent(LevelUpChallengeEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, StartEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        public void LottoPopupEvent(LevelUpChallengeEventValue eventName, bool free)
        {
            // The free flag switches only the event name. The event value is built the same way
            // for free and paid plays, so reports can separate the two only by name.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, free ? FreeEventName : PaidEventName)
                .WithEventValue(eventName.GetDescription()));
        }

        public void WinPopupEvent(LevelUpChallengeEventValue eventName, bool free)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, free ? WinFreeEventName : WinPaidEventName)
                .WithEventValue(eventName.GetDescription()));
        }


    }
}
