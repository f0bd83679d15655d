/*
 * Request that carries an in-app id and a string-to-string map sent under the key jsonData.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class InAppInputDataRequest : BaseRequest
    {
        [JsonProperty("inAppId")]
        public long? InAppId;

        [JsonProperty("jsonData")]
        public Dictionary<string, string> JsonData;
    }
}
