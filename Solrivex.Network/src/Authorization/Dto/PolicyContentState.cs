/*
 * Pairs a PolicyContent with a state string, and ChangePolicyContentStateRequest sends a list of
 * these.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class PolicyContentState
    {
        [JsonProperty("policyContent")]
        public PolicyContent PolicyContent;

        [JsonProperty("state")]
        public string State;
    }
}
