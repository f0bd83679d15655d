/*
 * Request and response for a machine's running contest. The request adds a machine id, and the
 * response holds one DetailedContestInfoDTO, not a list.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class GetRunningContestsByMachineRequest : BaseRequest
    {
        [JsonProperty("machineId")]
        public long? MachineId;
    }

    public class GetRunningContestsByMachineResponse
    {
        [JsonProperty("contest")]
        public DetailedContestInfoDTO Contest;
    }
}
