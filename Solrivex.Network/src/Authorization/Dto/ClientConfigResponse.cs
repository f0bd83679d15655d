/*
 * Response listing client configuration properties, the same entries AuthorizationInfoDTO carries
 * as clientConfigProperties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientConfigResponse
    {
        [JsonProperty("properties")]
        public List<ClientConfigPropertyDTO> Properties;
    }
}
