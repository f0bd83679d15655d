/*
 * Carries the cheat settings sent inside SpinParams: bonus, free-spin and scatter flags, a command
 * string, a custom config string and explicit reel positions.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SlotCheat
    {
        [JsonProperty("bonus")]
        public System.Nullable<bool> Bonus;
        [JsonProperty("command")]
        public string Command;
        [JsonProperty("customConfig")]
        public string CustomConfig;
        [JsonProperty("freeSpins")]
        public System.Nullable<bool> FreeSpins;
        /// <summary>
        /// A list of lists of nullable integers, for example [[0,4],[2,1]].
        /// </summary>
        [JsonProperty("reelsPositions")]
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Nullable<int>>> ReelsPositions;
        [JsonProperty("scatter")]
        public System.Nullable<bool> Scatter;
    }
}
