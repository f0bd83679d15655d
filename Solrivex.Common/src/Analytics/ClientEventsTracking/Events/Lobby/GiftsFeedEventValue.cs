/*
 * Actions and states reported for the gifts feed; multiword members keep camelCase in their
 * Description, so AskFriends becomes askFriends.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum GiftsFeedEventValue
    {
        [Description("displayed")] Displayed,
        [Description("closed")] Closed,
        [Description("askFriends")] AskFriends,
        [Description("acceptAll")] AcceptAll,
        [Description("failed")] Failed,
    }
}
