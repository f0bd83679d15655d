/*
 * One received friend gift with an id, a name, a type and free-form params.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class FriendsReceiveGiftDTO
    {
        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("name")]
        public string Name;

        /// <summary>
        /// The values are typed as object, so nested JSON objects and arrays arrive as JToken
        /// instances and primitives as plain values.
        /// </summary>
        [JsonProperty("params")]
        public Dictionary<string, object> Params;

        [JsonProperty("type")]
        public string Type;
    }
}
