/*
 * A request that adds a nullable machine identifier, serialized as machineId, to the fields
 * inherited from BaseRequest.
 */
using System;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class GetRunningContestsByMachine : BaseRequest
    {
        [JsonProperty(PropertyName = "machineId")]
        public System.Nullable<long> MachineId { get; set; }
    }
}
