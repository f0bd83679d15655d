/*
 * Lobby elements that events can name. Most Descriptions are the member name in camelCase, but
 * ContestsLeaderboard uses the snake_case string contests_leaderboard.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby
{
    public enum LobbyEventValue
    {
        [Description("gifts")] Gifts,
        [Description("friends")] Friends,
        [Description("leaderboard")] Leaderboard,
        [Description("contests_leaderboard")] ContestsLeaderboard,
        [Description("settings")] Settings,
        [Description("fullscreen")] Fullscreen,
    }
}
