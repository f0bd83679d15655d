/*
 * Display kinds for level-up client events, tagged special, tile and empty through Description.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum DisplayEventValue
    {
        [Description("special")]
        Special,

        [Description("tile")]
        Tile,

        [Description("empty")]
        Empty
    }
}
