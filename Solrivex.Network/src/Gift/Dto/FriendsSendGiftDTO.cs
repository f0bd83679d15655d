/*
 * One sent friend gift with a nullable id, a type string and a params dictionary, shaped like the
 * received entry but without a name.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class FriendsSendGiftDTO
    {
        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("params")]
        public Dictionary<string, object> Params;

        [JsonProperty("type")]
        public string Type;
    }
}
