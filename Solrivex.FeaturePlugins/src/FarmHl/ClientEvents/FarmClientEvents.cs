/*
 * Reports farm events through the injected analytics service. Each method builds a
 * FluentClientEvent with the shared type "farm_hl" and its own event name, and uses the enum
 * value's GetDescription() result as the event value. Only Popup and Panel attach additional
 * parameters.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;
namespace Solrivex.FeaturePlugins.FarmHl.ClientEvents
{
    public class FarmClientEvents : IFarmClientEvents
    {
        /// <summary>
        /// Public const values are copied into the assemblies that reference them, so changing one
        /// requires rebuilding those assemblies.
        /// </summary>
        public const string EventType = "farm_hl";

        public const string EventNamePopup = "popup";
        public const string EventNamePanel = "panel";
        public const string EventNameCropReward = "crop_reward_popup";
        public const string EventNameGrandPrizePopup = "grand_prize_popup";
        public const string EventNameCycleEndNotificationPopup = "cycle_end_notification_popup";

        private readonly IAnalyticsService _analyticsService;

        public FarmClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// additionalParams defaults to null and is passed to WithAdditionalParams unchanged.
        /// </summary>
        public void Popup(FarmPopupEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePopup).
                WithEventValue(value.GetDescription()).
                WithAdditionalParams(additionalParams));
        }

        public void Panel(FarmPanelEventValue value, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNamePanel).
                WithEventValue(value.GetDescription()).
                WithAdditionalParams(additionalParams));
        }

        /// <summary>
        /// This method takes the same value type as GrandPrizePopup; only the event name,
        /// "crop_reward_popup" versus "grand_prize_popup", tells the two apart in analytics.
        /// </summary>
        public void CropRewardPopup(FarmRewardPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameCropReward).
                WithEventValue(value.GetDescription()));
        }

        public void GrandPrizePopup(FarmRewardPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameGrandPrizePopup).
                WithEventValue(value.GetDescription()));
        }

        public void CycleEndNotificationPopup(FarmCycleEndNotificationPopupValue value)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(EventType, EventNameCycleEndNotificationPopup).
                WithEventValue(value.GetDescription()));
        }
    }
}
