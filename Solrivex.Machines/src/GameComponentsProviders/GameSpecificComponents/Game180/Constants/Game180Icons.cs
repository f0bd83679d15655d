/*
 * Holds icon ids for the Game180 bonus symbols. Non-persistent bonuses take the contiguous range
 * 14 to 17 and persistent ones 18 to 21; IsBonus also counts Coins (12). Ids 13 and 22 (Blank) are
 * not bonuses.
 */
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180Icons
    {
        public const int Coins = 12;
        public const int Collector = 14;
        public const int Sniper = 15;
        public const int TommyGun = 16;
        public const int Necromancer = 17;
        public const int CollectorPersist = 18;
        public const int SniperPersist = 19;
        public const int TommyGunPersist = 20;
        public const int NecromancerPersist = 21;

        public const int Blank = 22;

        public static bool IsBonus(int iconId)
        {
            return IsPersistentBonus(iconId) || IsNonPersistentBonus(iconId)  || iconId == Coins;
        }

        public static bool IsNonPersistentBonus(int iconId)
        {
            // Example: 16 (TommyGun) is inside 14 to 17, so it counts as non-persistent; 18 falls
            // outside that range.
            return  iconId >= Collector && iconId <= Necromancer;
        }

        public static bool IsPersistentBonus(int iconId)
        {
            return  iconId >= CollectorPersist && iconId <= NecromancerPersist;
        }
    }
}
