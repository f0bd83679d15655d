/*
 * Slot authorization reply that returns the authorization info together with policy content
 * configs and states, in place of a lobby config.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class LightWeightSlotAuthorizationResponse
    {
        [JsonProperty("authorizationInfo")]
        public AuthorizationInfoDTO AuthorizationInfo;

        [JsonProperty("contentConfigs")]
        public List<PolicyContentDTO> ContentConfigs;

        [JsonProperty("contentStates")]
        public List<PolicyContentStateDTO> ContentStates;
    }
}
