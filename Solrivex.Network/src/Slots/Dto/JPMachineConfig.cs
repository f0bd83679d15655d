/*
 * Machine entry with a string id, a size type and a non-nullable Position, which reads as 0 when
 * the key is missing.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
    public class JPMachineConfig
    {
        [JsonProperty("machineId")]
        public string MachineId;

        [JsonProperty("sizeType")]
        public string SizeType;

        [JsonProperty("position")]
        public int Position;
    }
}
