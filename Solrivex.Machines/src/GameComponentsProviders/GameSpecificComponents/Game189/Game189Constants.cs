using Pulse.Json;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game189
{
    /// <summary>
    /// Timing settings read from JSON by member name; renaming a JsonMember key breaks loading of
    /// the existing config.
    /// </summary>
    public class Game189Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Start Delay between ShineAnim past-reel(start of Anticipation animations). 
        /// Measured in milliseconds.
        /// </summary>
        [JsonMember("ShineStartDelay")]
        public int ShineStartDelay { get; set; }

        /// <summary>
        /// Start Delay between ShineAnim past-reel(start of Ennihilate animation) if No-Win. 
        /// Measured in milliseconds.
        /// </summary>
        [JsonMember("ShineStartNoWinDelay")]
        public int ShineStartNoWinDelay { get; set; }

        /// <summary>
        /// Stop Delay between ShineAnim past-reel(start of Ennihilate animation). 
        /// Measured in milliseconds.
        /// </summary>
        [JsonMember("ShineStopDelay")]
        public int ShineStopDelay { get; set; }

        /// <summary>
        /// Delay start between ShineAnim end and BangAnim end for reels. Measured in milliseconds.
        /// </summary>
        [JsonMember("BangStartDelay")]
        public int BangStartDelay { get; set; }

        /// <summary>
        /// Delay start between ShineAnim end and BangAnim end for reels if No-Win. 
        /// Measured in milliseconds.
        /// </summary>
        [JsonMember("BangStartNoWinDelay")]
        public int BangStartNoWinDelay { get; set; }

        /// <summary>
        /// Delay start between ShineAnim end and FlyAway symbols Anim. Measured in milliseconds.
        /// </summary>
        [JsonMember("FlyStartDelay")]
        public int FlyStartDelay { get; set; }

        /// <summary>
        /// Delay start between ShineAnim end and FlyAway symbols Anim if No-Win. 
        /// Measured in milliseconds.
        /// </summary>
        [JsonMember("FlyStartNoWinDelay")]
        public int FlyStartNoWinDelay { get; set; }

        /// <summary>
        /// ReelStop animation pause.
        /// </summary>
        [JsonMember("ReelStopDelay")]
        public int ReelStopDelay { get; set; }

        /// <summary>
        /// Delay between Anticipation (Win_L1) and FS box dropping.
        /// </summary>
        [JsonMember("CollapseDelay")]
        public int CollapseDelay { get; set; }

        /// <summary>
        /// Anticipation animation skip delay (measured from past-reel)
        /// </summary>
        [JsonMember("AnticipationDelay")]
        public int AnticipationDelay { get; set; }

        /// <summary>
        /// Delay between shield bang and FS box bang.
        /// </summary>
        [JsonMember("BeforeBoxBangDelay")]
        public int BeforeBoxBangDelay { get; set; }
    }
}
