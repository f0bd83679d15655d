/*
 * Places a machine id at a position with a size type; a missing Position reads as 0.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class JPMachineConfigDTO
    {
        [JsonProperty("machineId")] public string MachineId;
        [JsonProperty("position")] public int Position;
        [JsonProperty("sizeType")] public string SizeType;
    }
}
