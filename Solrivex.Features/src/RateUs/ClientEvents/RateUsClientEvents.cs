/*
 * Implements the rate-us tracking contract over the analytics service. Events are sent under the
 * "rate" type and named "stars" or "improve", with the value enum's description as the event
 * value.
 */
using Solrivex.Common.Analytics;
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.RateUs.ClientEvents
{
    public class RateUsClientEvents: IRateUsClientEvents
    {
        private readonly IAnalyticsService _analyticsService;
        private const string RateEventType = "rate";
        private const string RateStarsEventName = "stars";
        private const string RateImproveEventName = "improve";

        public RateUsClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// The star count goes in as the additional params string, which is null when no count is
        /// given.
        /// </summary>
        public void TrackStars(RateStarsValue value, Int32? stars = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(RateEventType, RateStarsEventName)
                .WithEventValue(value.GetDescription())
                .WithAdditionalParams(stars?.ToString()));
        }

        public void TrackImprove(RateImproveValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(RateEventType, RateImproveEventName)
                .WithEventValue(value.GetDescription()));
        }
    }
}
