/*
 * Body listing the policy contents to report as seen, on top of the BaseRequest fields.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class SawPolicyContentRequest : BaseRequest
    {
        [JsonProperty("policyContents")]
        public List<PolicyContent> PolicyContents;
    }
}
