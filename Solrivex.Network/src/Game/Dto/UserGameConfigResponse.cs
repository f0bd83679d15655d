/*
 * Carries back the two data forms of UserGameConfigRequest, key/value pairs and one string,
 * without its key list or DataBelongs.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class UserGameConfigResponse
    {
        [JsonProperty("structuredData")]
        public List<KeyValuePair> StructuredData;

        [JsonProperty("unstructuredData")]
        public string UnstructuredData;
    }
}
