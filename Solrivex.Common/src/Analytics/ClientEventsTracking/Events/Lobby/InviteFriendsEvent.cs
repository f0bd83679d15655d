/*
 * Holds two enums for invite-friends events: one says whether the lobby or a campaign started it,
 * and the other gives the state reached, all with lowercase Descriptions.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum InviteFriendsEventInitiator
    {
        [Description("lobby")] Lobby,
        [Description("campaign")] Campaign,
    }
    
    public enum InviteFriendsEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("invite")] Invite,
        [Description("failed")] Failed,
    }
}
