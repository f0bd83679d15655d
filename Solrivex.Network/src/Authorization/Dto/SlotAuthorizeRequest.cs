/*
 * Extends AuthorizeRequest, so it serializes every base field plus additionalData and resolution.
 * Resolution here is separate from DeviceInfo.Resolution.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class SlotAuthorizeRequest : AuthorizeRequest
    {
        [JsonProperty("additionalData")]
        public List<string> AdditionalData;
        [JsonProperty("resolution")]
        public string Resolution;
    }
}
