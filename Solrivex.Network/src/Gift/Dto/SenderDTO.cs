/*
 * One gift sender: a nullable numeric id, a name, a social id string and an expiration day value,
 * all read from JSON.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class SenderDTO
    {
        [JsonProperty("expirationDay")]
        public long? ExpirationDay;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("socialId")]
        public string SocialId;
    }
}
