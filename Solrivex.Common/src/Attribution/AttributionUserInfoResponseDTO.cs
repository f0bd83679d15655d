/*
 * Reply of the user-info lookup, mapping the returned user id, spiral token and external user id
 * from JSON.
 */
using Newtonsoft.Json;

namespace Solrivex.Common.Attribution
{
    public class AttributionUserInfoResponseDTO
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("spiralToken")]
        public string SpiralToken { get; set; }

        [JsonProperty("externalUserId")]
        public string ExternalUserId { get; set; }
    }
}
