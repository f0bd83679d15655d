/*
 * Sends jackpot analytics events through the analytics service. Each event is built as a fluent
 * client event in the jackpot category: one when the congratulation screen is shown and one when
 * the info control is clicked.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Jackpot.ClientEvents
{
    public class JackpotClientEvents : IJackpotClientEvents
    {
        private readonly IAnalyticsService _analyticService;

        public JackpotClientEvents(IAnalyticsService analyticService)
        {
            _analyticService = analyticService;
        }

        /// <summary>
        /// The enum value is sent as its description text, with the feature id and the optional
        /// extra parameters attached.
        /// </summary>
        public void TrackCongrats(JackpotCongratsEventValue eventValue, string id, string additionalInfo = null)
        {
            _analyticService.TrackEvent(
                new FluentClientEvent("jackpot", "showJackpotCongrats")
                .WithEventValue((eventValue).GetDescription())
                .WithFeatureId(id)
                .WithAdditionalParams(additionalInfo));
        }

        public void TrackInfoClick()
        {
            _analyticService.TrackEvent(
                new FluentClientEvent("jackpot", "info")
                .WithEventValue("click"));
        }
    }
}
