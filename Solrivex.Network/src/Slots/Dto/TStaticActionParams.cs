/*
 * Extends BaseRequest with an action id, a module index, a pick index and a sequence number.
 * MachineId is a nullable long here, unlike the string machine ids in SpinParams,
 * ScatterPickRequest and StartMachineRequest.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class TStaticActionParams : BaseRequest
    {
        [JsonProperty("actionId")]
        public System.Nullable<int> ActionId;
        [JsonProperty("machineId")]
        public System.Nullable<long> MachineId;
        [JsonProperty("moduleIndex")]
        public System.Nullable<int> ModuleIndex;
        [JsonProperty("pickIndex")]
        public System.Nullable<int> PickIndex;
        [JsonProperty("sequenceNumber")]
        public System.Nullable<long> SequenceNumber;
    }
}
