/*
 * Response-side twin of PolicyContentState, wrapping PolicyContentDTO in place of PolicyContent.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class PolicyContentStateDTO
    {
        [JsonProperty("policyContent")]
        public PolicyContentDTO PolicyContent;

        [JsonProperty("state")]
        public string State;
    }
}
