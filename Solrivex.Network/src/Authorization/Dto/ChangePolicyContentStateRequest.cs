/*
 * Body that reports new states for policy contents, each a PolicyContent with its state string, on
 * top of the BaseRequest fields.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ChangePolicyContentStateRequest : BaseRequest
    {
        [JsonProperty("policyContentStates")]
        public List<PolicyContentState> PolicyContentStates;
    }
}
