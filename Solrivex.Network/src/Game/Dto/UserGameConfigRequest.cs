/*
 * Extends BaseRequest with configuration data in two forms: key/value pairs in StructuredData,
 * with StructuredDataKeys as a list of key strings, and one free-form UnstructuredData string,
 * sent alongside DataBelongs.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class UserGameConfigRequest : BaseRequest
    {
        [JsonProperty("dataBelongs")]
        public string DataBelongs;

        [JsonProperty("structuredData")]
        public List<KeyValuePair> StructuredData;

        [JsonProperty("structuredDataKeys")]
        public List<string> StructuredDataKeys;

        [JsonProperty("unstructuredData")]
        public string UnstructuredData;
        
    }
}
