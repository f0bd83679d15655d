namespace Solrivex.Network.Api.Slots.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    /// <summary>
    /// Extends BaseRequest with a machine id, the picked buttons, a scatter round, a sequence
    /// number and a type string for one pick call.
    /// </summary>
    public class ScatterPickRequest : BaseRequest
    {
        [JsonProperty("machineId")]
        public string MachineId;
        [JsonProperty("pickedButtons")]
        public System.Collections.Generic.List<System.Nullable<int>> PickedButtons;
        [JsonProperty("scatterRound")]
        public System.Nullable<int> ScatterRound;
        [JsonProperty("sequenceNumber")]
        public System.Nullable<long> SequenceNumber;
        [JsonProperty("type")]
        public string Type;
    }
}
