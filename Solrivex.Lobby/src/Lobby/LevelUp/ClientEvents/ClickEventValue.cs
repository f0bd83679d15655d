/*
 * Click outcomes for level-up client events, each tagged with a lowercase Description text such as
 * not_now.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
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
