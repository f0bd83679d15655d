/*
 * Game180 feature scene file names. Each value starts with feature_ and ends with .scene, and the
 * tommy gun has three scenes: base, mult and aim.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180Scenes
    {
        public const string Sniper = "feature_sniper.scene";
        public const string Collector = "feature_collector.scene";
        public const string TommyGun = "feature_tommyGun.scene";
        public const string TommyGunMult = "feature_tommyGunMult.scene";
        public const string TommyGunAim = "feature_tommyGunAim.scene";
        public const string Necromancer = "feature_necromancer.scene";
        public const string Multiplier = "feature_mult.scene";
    }
}
