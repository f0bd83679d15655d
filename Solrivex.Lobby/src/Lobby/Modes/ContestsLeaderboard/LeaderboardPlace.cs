/*
 * Podium positions First to Third; None, the enum's default value, covers every other place.
 */
using Solrivex.Common.Services;
using Solrivex.Lobby.Services;
using MetroLog;
using Newtonsoft.Json;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public enum LeaderboardPlace
    {
        None,//4 и более место
        First,
        Second,
        Third
    }
}
