/*
 * Config response with a hash and a URI. NotFound stays null when the JSON leaves it out.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class BaseUriConfigResponse
    {
        [JsonProperty("hash")]
        public string Hash;

        [JsonProperty("notFound")]
        public bool? NotFound;

        [JsonProperty("uri")]
        public string Uri;
    }
}
