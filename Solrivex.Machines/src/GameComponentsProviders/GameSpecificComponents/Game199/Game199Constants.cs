/*
 * Holds Game199 timing values read from JSON through Pulse.Json, each property bound by JsonMember
 * to a key of the same name, on top of BaseSlotFeatureConfig. All values are plain ints; the class
 * sets no defaults and checks no ranges.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    public class Game199Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Shine, Bang and Fly start delays each have a separate NoWin key, so both keys of a pair
        /// must be set in the config for both values to be filled.
        /// </summary>
        [JsonMember("ShineStartDelay")]
        public int ShineStartDelay { get; set; }

        [JsonMember("ShineStartNoWinDelay")]
        public int ShineStartNoWinDelay { get; set; }

        [JsonMember("ShineStopDelay")]
        public int ShineStopDelay { get; set; }

        [JsonMember("BangStartDelay")]
        public int BangStartDelay { get; set; }

        [JsonMember("BangStartNoWinDelay")]
        public int BangStartNoWinDelay { get; set; }

        [JsonMember("FlyStartDelay")]
        public int FlyStartDelay { get; set; }

        [JsonMember("FlyStartNoWinDelay")]
        public int FlyStartNoWinDelay { get; set; }

        [JsonMember("ReelStopDelay")]
        public int ReelStopDelay { get; set; }

        [JsonMember("CollapseDelay")]
        public int CollapseDelay { get; set; }

        [JsonMember("AnticipationDelay")]
        public int AnticipationDelay { get; set; }

        [JsonMember("BeforeBoxBangDelay")]
        public int BeforeBoxBangDelay { get; set; }

        /// <summary>
        /// GlowDuration is the only value named as a duration rather than a delay; the class fixes
        /// no unit for any of them.
        /// </summary>
        [JsonMember("GlowDuration")]
        public int GlowDuration { get; set; }

        [JsonMember("JellyCollectionDelay")]
        public int JellyCollectionDelay { get; set; }
    }
}
