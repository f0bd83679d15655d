/*
 * Sends Candyland Magic analytics events. Each public method builds a FluentClientEvent under the
 * shared EventType, picks an event name from a constant or an enum description, and passes it to
 * the injected analytics service. Enum arguments become strings through GetDescription, so the
 * tracked value is the enum's description text. The two challenge popup methods also attach the
 * map index as the feature id and the progress as the subfeature. The class holds no state besides
 * the service, so its methods can be called in any order.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CandylandMagic.ClientEvents
{
    public class CandylandMagicClientEvents: ICandylandMagicClientEvents
    {
        /// <summary>
        /// Category shared by every event sent from this class; the name constants below are placed
        /// under it.
        /// </summary>
        public const string EventType = "candyland_magic";
        public const string SlotPanelEventName = "indicator";
        public const string InAppName = "inapp";
        public const string EventNameStartChallengePopup = "start_challenge_popup";
        public const string EventNameRewardChallengePopup = "reward_challenge_popup";

        private readonly IAnalyticsService _analyticsService;

        public CandylandMagicClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void IndicatorEvent(CandylandMagicPanelEventValue eventName)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, SlotPanelEventName)
                .WithEventValue(eventName.GetDescription()));
        }
        
        public void PopupEvent(CandylandMagicPopupName name, CandylandMagicPopupEventValue eventValue)
        {
            // Here the event name comes from the popup enum rather than a constant, so this one
            // method covers several popups.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, name.GetDescription())
                .WithEventValue(eventValue.GetDescription()));
        }
        
        public void InappClicked()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, InAppName)
                .WithEventValue("clicked"));
        }
        
        public void StartChallengePopup(CandylandMagicStartChallengePopupEventValue value, int mapIndex, double progress)
        {
            // The "0.0" format rounds progress to one decimal, e.g. 0.456 becomes "0.5". No
            // culture is given, so the decimal separator follows the current culture.
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameStartChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature($"{progress:0.0}"));
        }
        
        public void RewardChallengePopup(CandylandMagicRewardChallengePopupEventValue value, int mapIndex, double progress)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameRewardChallengePopup)
                .WithEventValue(value.GetDescription())
                .WithFeatureId(mapIndex.ToString())
                .WithSubfeature($"{progress:0.0}"));
        }
    }
}
