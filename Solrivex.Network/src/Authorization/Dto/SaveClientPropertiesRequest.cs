/*
 * Body that saves client key/value properties on top of the BaseRequest fields, tagged with a
 * BelongsTo string.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class SaveClientPropertiesRequest : BaseRequest
    {
        [JsonProperty("belongsTo")]
        public string BelongsTo;

        [JsonProperty("properties")]
        public List<ClientPropertyDTO> Properties;
    }
}
