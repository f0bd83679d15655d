/*
 * Configuration data read from JSON for reel anticipation and stop behaviour. Each property maps
 * to the JSON key in its JsonMember attribute, so the C# name and the key can differ, as with
 * icons and reels. The class has no logic of its own.
 */
namespace Solrivex.Machines.Slots.Config.ConfigDto
{
    using Pulse.Json;

    public class AnticipationParameters
    {
        [JsonMember("anticipationIcons")]
        public int[] icons { get; set; }
        /// <summary>
        /// Jagged array: each outer entry holds its own int array, and the inner lengths may
        /// differ.
        /// </summary>
        [JsonMember("anticipationReels")]
        public int[][] reels { get; set; }
        [JsonMember("spinSpeed")]
        public int spinSpeed { get; set; }
        [JsonMember("anticipationMinIconsForWin")]
        public int[] anticipationMinIconsForWin { get; set; }
        [JsonMember("minIconsForAnticipation")]
        public int[] minIconsForAnticipation { get; set; }
        [JsonMember("continueDurationAnticipating")]
        public int continueDurationAnticipating { get; set; }
        [JsonMember("continueDurationNotAnticipating")]
        public int continueDurationNotAnticipating { get; set; }
        [JsonMember("stopBehaviorIcons")]
        public int[] stopBehaviorIcons { get; set; }
        [JsonMember("stopBehaviorReels")]
        public int[][] stopBehaviorReels { get; set; }
        [JsonMember("stopBehaviorMinIconsForWin")]
        public int[] stopBehaviorMinIconsForWin { get; set; }
        [JsonMember("stopBehaviorIconsByPos")]
        public int[] stopBehaviorIconsByPos { get; set; }
        [JsonMember("stopBehaviorConnectedIcons")]
        public int[][] stopBehaviorConnectedIcons { get; set; }
    }
}
