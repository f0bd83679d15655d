/*
 * Collects what SpinRequest sends for one spin: machine id, bet and bet type, line count,
 * volatility, action ids, fast-spin and free-spin flags, and an optional SlotCheat.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SpinParams
    {
        [JsonProperty("actionIds")]
        public System.Collections.Generic.List<System.Nullable<int>> ActionIds;
        [JsonProperty("bet")]
        public System.Nullable<double> Bet;
        [JsonProperty("betType")]
        public string BetType;
        /// <summary>
        /// When left null, Cheat is either written as JSON null or skipped, depending on the
        /// serializer's null-value setting.
        /// </summary>
        [JsonProperty("cheat")]
        public Solrivex.Network.Api.Slots.Dto.SlotCheat Cheat;
        [JsonProperty("fastSpin")]
        public System.Nullable<bool> FastSpin;
        [JsonProperty("freeSpin")]
        public System.Nullable<bool> FreeSpin;
        [JsonProperty("lines")]
        public System.Nullable<int> Lines;
        [JsonProperty("machineId")]
        public string MachineId;
        [JsonProperty("volatility")]
        public System.Nullable<int> Volatility;
    }
}
