/*
 * The two leaderboard tabs: contests and the high roller room.
 */
using Solrivex.Lobby.Common;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public enum LeaderBoardTab
    {
        Contests,
        HighRollerRoom
    }
}
