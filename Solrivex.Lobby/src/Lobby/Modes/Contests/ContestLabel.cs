/*
 * Contest labels with lowercase Description tags; Undefined comes first, so it is the default
 * value.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public enum ContestLabel
    {
        [Description("undefined")]
        Undefined,

        [Description("exclusive")]
        Exclusive,

        [Description("vip")]
        Vip,

        [Description("highroller")]
        Highroller
    }
}
