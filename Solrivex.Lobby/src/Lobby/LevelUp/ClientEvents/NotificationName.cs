/*
 * Names the three level-up notifications; MachineIconNotLoaded also takes one as the place where
 * an icon failed to load.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum NotificationName
    {
        [Description("level_up_notification")]
        LevelUp,

        [Description("next_game_notification")]
        NextGame,

        [Description("unlocked_game_notification")]
        UnlockedGame
    }
}
