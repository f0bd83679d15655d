/*
 * Defines the Game180 bonus types as string constants, with each base type paired with a Persist
 * variant, and tells persistent types apart by their name suffix.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180BonusTypes
    {
        public const string Collector = "Collector";
        public const string TommyGun = "TommyGun";
        public const string Sniper = "Sniper";
        public const string Necromancer = "Necromancer";

        public const string CollectorPersist = "CollectorPersist";
        public const string TommyGunPersist = "TommyGunPersist";
        public const string SniperPersist = "SniperPersist";
        public const string NecromancerPersist = "NecromancerPersist";

        /// <summary>
        /// This checks only the suffix: "SniperPersist" gives true and "Sniper" gives false, and
        /// any other string ending in "Persist" also counts.
        /// </summary>
        public static bool IsPersist(string type) => type.EndsWith("Persist");
    }
}
