/*
 * Section and key names for level-up data; both are level_up.
 */
namespace Solrivex.Lobby.Lobby.LevelUp
{
    public static class LevelUpConstants
    {
        public const string LevelUpSection = "level_up";
        public const string LevelUpKey = "level_up";
    }
}
