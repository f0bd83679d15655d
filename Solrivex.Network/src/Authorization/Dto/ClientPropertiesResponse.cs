/*
 * Response listing client properties, in the key/value shape also used by
 * SaveClientPropertiesRequest.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class ClientPropertiesResponse
    {
        [JsonProperty("properties")]
        public List<ClientPropertyDTO> Properties;
    }
}
