/*
 * Turns dice feature actions into analytics events. Each method builds a FluentClientEvent whose
 * type is always dice, fills its name and value from constants or enum descriptions, and passes it
 * to the injected IAnalyticsService. Only mission rewards use the serializer, to pack the mission
 * id and type into additional params.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.Dice.ClientEvents
{
    public class DiceClientEvents : IDiceClientEvents
    {
        public const string Inapp = "inapp";
        public const string EventType = "dice";
        public const string SlotPanelEventName = "indicator";
        public const string MissionRewardedEventName = "mission_rewarded";

        private readonly IAnalyticsService _analyticsService;
        private readonly Network.ISerializer _serializer;

        public DiceClientEvents(IAnalyticsService analyticsService, Network.ISerializer serializer)
        {
            _analyticsService = analyticsService;
            _serializer = serializer;
        }

        /// <summary>
        /// The enum's description text, not its member name, becomes the event value, sent under
        /// the indicator event name.
        /// </summary>
        public void IndicatorEvent(DicePanelEventValue eventName)
        {
            var eventValue = EnumEx.GetDescription(eventName);
            var clientEvent = new FluentClientEvent(EventType, SlotPanelEventName).WithEventValue(eventValue);
            _analyticsService.TrackEvent(clientEvent);
        }
        /// <summary>
        /// Here the popup enum's description becomes the event name, so each popup reports under
        /// its own name.
        /// </summary>
        public void PopupEvent(DicePopupName name, DicePopupEventValue eventValue)
        {
            var strEvent = EnumEx.GetDescription(eventValue);
            var eventType = EnumEx.GetDescription(name);
            var clientEvent = new FluentClientEvent(EventType, eventType).WithEventValue(strEvent);
            _analyticsService.TrackEvent(clientEvent);
        }
        public void TrackMissionRewarded(string campaignId, string currentRoundId, string id, string type)
        {
            // The anonymous object's keys id and type become the field names in the serialized
            // params.
            var missionData = _serializer.Serialize(new { id = id, type = type});
            var clientEvent = new FluentClientEvent(EventType, MissionRewardedEventName).
                WithAdditionalParams(missionData).
                WithFeatureId(campaignId).
                WithSubfeature(currentRoundId);
            _analyticsService.TrackEvent(clientEvent);
        }

        public void InappClicked()
        {
            // Reuses the popup Click description as the value for the inapp event.
            var eventValue = EnumEx.GetDescription(DicePopupEventValue.Click);
            var clientEvent = new FluentClientEvent(EventType, Inapp).WithEventValue(eventValue);
            _analyticsService.TrackEvent(clientEvent);
        }
    }
}
