/*
 * Checkbox state for sharing events, tagged enabled or disabled through Description.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum SharingCheckboxEventValue
    {
        [Description("enabled")]
        Enabled,

        [Description("disabled")]
        Disabled
    }
}
