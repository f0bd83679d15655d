/*
 * Game180 sound names as string constants: feature steps, one shot per weapon, use sounds, doors,
 * floating text and express bonus.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public static class Game180Sounds
    {
        public const string Activate = "activate";
        public const string Collect = "collect";
        public const string ShotSniper = "shot_sniper";
        public const string ShotTommyGun = "shot_tommy";
        public const string ShotNecromancer = "shot_necromancer";
        public const string Aiming = "aiming";
        public const string Update = "update";
        public const string Open = "open";
        public const string Close = "close";
        /// <summary>
        /// UseCollector through UseNecromancer hold use_14 through use_17, in that order.
        /// </summary>
        public const string UseCollector = "use_14";
        public const string UseSniper = "use_15";
        public const string UseTommyGun = "use_16";
        public const string UseNecromancer = "use_17";
        public const string CloseDoors = "close_door";
        public const string OpenDoors = "open_door";
        /// <summary>
        /// FloatingText and ExpressBonus end in _sound, while the other values do not.
        /// </summary>
        public const string FloatingText = "floating_txt_sound";
		public const string ExpressBonus = "express_bonus_sound";
    }
}
