/*
 * Lists where an ask-friends event can start; only the gifts feed is defined.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum AskFriendsInitiator
    {
        [Description("giftsFeed")] GiftsFeed,
    }
}
