/*
 * Enums whose values each carry a lowercase Description string, one set for display outcomes and
 * one for click choices.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.UnlockMachines.ClientEvents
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

    public enum ClickEventValue
    {
        [Description("close")]
        Close,

        [Description("not_now")]
        NotNow, 

        [Description("continue")]
        Continue
    }
}
