/*
 * Extends BaseRequest with the id of the machine to start and a nullable sequence number.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class StartMachineRequest : BaseRequest
    {
        [JsonProperty("machineId")]
        public string MachineId;
        [JsonProperty("sequenceNumber")]
        public System.Nullable<long> SequenceNumber;
    }
}
