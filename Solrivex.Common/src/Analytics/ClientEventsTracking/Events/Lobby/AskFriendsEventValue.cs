/*
 * Ask-friends event values; each Description is the member name with its first letter lowercased.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum AskFriendsEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("send")] Send,
        [Description("failed")] Failed,
    }
}
