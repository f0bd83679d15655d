/*
 * Pairs the states of a send-gifts event with an enum for the two feature choices, all friends or
 * reel friends, each tagged with a camelCase Description string.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum SendGiftsEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("send")] Send,
        [Description("failed")] Failed,
    }
    
    public enum SendGiftsFeature
    {
        [Description("allFriends")] AllFriends,
        [Description("reelFriends")] ReelFriends,
    }
}
