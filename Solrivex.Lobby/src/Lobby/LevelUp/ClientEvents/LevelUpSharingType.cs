/*
 * What a share announces, a level up or an unlocked machine, with snake_case tags.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum LevelUpSharingType
    {
        [Description("level_up")]
        LevelUp,
        [Description("machine_unlocked")]
        MachineUnlocked
    }
}
