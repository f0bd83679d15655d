/*
 * Sends share sheet analytics events through the analytics service, all under the "share_sheet"
 * type. Each method builds one fluent client event with its own event name and value, adding the
 * initiator description, invite id and message where the call supplies them. Nothing is kept
 * between calls.
 */
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ShareSheet.ClientEvents
{
    public class ShareSheetClientEvents : IShareSheetClientEvents
    {
        private const string ShareSheetType = "share_sheet";
        /// <summary>
        /// Shared by the link-creation-failed and sharing-initiated events, which are told apart
        /// only by their event value.
        /// </summary>
        private const string SharingEventName = "sharing";
        private const string LinkOpenEventName = "link_open";
        private const string RewardPopupEventName = "reward_popup";
        private const string TargetApplicationChosenEventName = "target_application_chosen";
        
        private readonly IAnalyticsService _analyticsService;

        public ShareSheetClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public void ShareSheetDisplayed()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, "share_sheet_tab").WithEventValue("displayed"));
        }

        public void LinkCreationFailed(SharingInitiator initiator)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, SharingEventName).WithEventValue("link_creation_failed").WithInitiator(initiator.GetDescription()));
        }

        public void SharingInitiated(SharingInitiator initiator, string inviteId, string message)
        {
            // The invite id goes in as the feature id and the final share message as additional
            // params, so one event ties the message to its invite.
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, SharingEventName)
                .WithEventValue("sharing_initiated")
                .WithInitiator(initiator.GetDescription())
                .WithFeatureId(inviteId)
                .WithAdditionalParams(message));
        }

        public void LinkOpen(long userId)
        {
            // The user id is sent as its ToString text.
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, LinkOpenEventName).WithEventValue(userId.ToString()));
        }

        public void RewardPopup(RewardPopupValue rewardValue)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, RewardPopupEventName).WithEventValue(rewardValue.GetDescription()));
        }

        public void TargetApplicationChosen(string applicationName)
        {
            // The application name is sent unchanged as the event value.
            _analyticsService.TrackEvent(new FluentClientEvent(ShareSheetType, TargetApplicationChosenEventName).WithEventValue(applicationName));
        }
    }
}
