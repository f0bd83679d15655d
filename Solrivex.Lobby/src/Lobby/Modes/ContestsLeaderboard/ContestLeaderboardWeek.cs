/*
 * Which week a contest leaderboard covers; None is the default value.
 */
namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public enum ContestLeaderboardWeek
    {
        None,
        ThisWeek,
        LastWeek
    }
}
