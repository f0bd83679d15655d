/*
 * Asks for policy content states on top of the BaseRequest fields. PolicyContentType holds a list
 * of type strings, sent as a JSON array.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class GetPolicyContentStateRequest : BaseRequest
    {
        [JsonProperty("policyContentType")]
        public List<string> PolicyContentType;
    }
}
