/*
 * Policy content configs and their states as returned by the server.
 * LightWeightSlotAuthorizationResponse carries the same two lists under the same JSON names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class GetPolicyContentStateResponse
    {
        [JsonProperty("contentConfigs")]
        public List<PolicyContentDTO> ContentConfigs;

        [JsonProperty("contentStates")]
        public List<PolicyContentStateDTO> ContentStates;
    }
}
