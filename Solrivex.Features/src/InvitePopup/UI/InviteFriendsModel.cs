/*
 * Defines the data and analytics used by the invite friends screen. InviteAnalytics reports each
 * screen event as a category/action/label event plus a typed InviteFriendsActionEvent. The event's
 * initiator comes from the content type given at construction. Successful invitations are also
 * reported as an AppsFlyer event and through the Facebook logger. InviteFriendsModel wraps a
 * Facebook user as a selectable item built from its Id, and InviteFriendsScrollModel lists such
 * items.
 */
using Facebook.Common;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.InvitePopup.UI
{
    /// <summary>
    /// Carries no message or data of its own; only its type conveys the condition.
    /// </summary>
    public class NoFriendsException : System.Exception
    {
    }

    public class InviteAnalytics : IInviteAnalytics
    {
        private readonly Solrivex.Common.Analytics.IAnalyticsService _analytics;
        private readonly IFbLogger _fblogger;
        private readonly string _contentType;

        public InviteAnalytics(Solrivex.Common.Analytics.IAnalyticsService analytics, IFbLogger fblogger, string contentType)
        {
            _analytics = analytics;
            _fblogger = fblogger;
            _contentType = contentType;
        }

        public void TrackFailedLoadingFriends(System.Exception e)
        {
            _analytics.TrackEvent("Invite", "Friends", "FailedToLoadFriends");
            // The error message is attached to the typed event. A count of 0 is used for every
            // event that is not a sent invitation.
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsActionEvent(
                 Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventValue.Failed, Initiator, 0).WithError(e.Message));
        }

        public void TrackSucceedLoadingFriends()
        {
            _analytics.TrackEvent("Invite", "Friends", "Succeed");
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsActionEvent(
                 Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventValue.Displayed, Initiator, 0));
        }

        public void TrackInvitationsFailed(System.Exception e)
        {
            _analytics.TrackEvent("Invite", "SendInvitations", "Failed");
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsActionEvent(
                 Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventValue.Failed, Initiator, 0).WithError(e.Message));
        }

        public void TrackInvitationsSucceed(int count, string contentId = null)
        {
            _analytics.TrackEvent("Invite", "SendInvitations", "Succeed");
            _analytics.TrackEvent(new Solrivex.Common.Analytics.AppsFlyerEvents.InviteFriendsEvent());

            // The content id is null when the caller passes none, and count is the number of
            // invitations reported as sent.
            _fblogger.LogInvite(_contentType, contentId, count);
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsActionEvent(
                 Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventValue.Invite, Initiator, count));
        }

        private Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventInitiator Initiator
        {
            get
            {
                // "invite_popup" marks a campaign popup. Any other content type, including null,
                // is reported as coming from the lobby.
                if (_contentType == "invite_popup")
                    return Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventInitiator.Campaign;
                return Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventInitiator.Lobby;

            }
        }

        public void TrackLoadingScreen()
        {
            // Only records a screen view; unlike closing, loading sends no typed event.
            _analytics.TrackScreen("Friends");
        }

        public void TrackCloseScreen()
        {
            _analytics.TrackEvent(new Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsActionEvent(
                 Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby.InviteFriendsEventValue.Closed, Initiator, 0));
        }
    }

    public class InviteFriendsModel : SelectableModelBase
    {
        /// <summary>
        /// The user must not be null, because its Id is read here and passed to the base model.
        /// </summary>
        public InviteFriendsModel(UserInfo user) : base(user.Id)
        {
            User = user;
        }

        public UserInfo User { get; set; }
    }

    public class InviteFriendsScrollModel : SelectableItemScrollModel<InviteFriendsModel>
    {
        public InviteFriendsScrollModel(System.Collections.Generic.IList<InviteFriendsModel> models) : base(models)
        {
        }
    }
}
