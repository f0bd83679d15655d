/*
 * Maps a lobby config lookup result: a URI, a hash, an action string and a nullable not-found
 * flag.
 */
using Solrivex.Network.Api.Common;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto {
    public class GameLobbyConfigResponse {
        [JsonProperty("action")] public string Action;
        [JsonProperty("hash")] public string Hash;
        [JsonProperty("notFound")] public bool? NotFound;
        [JsonProperty("uri")] public string Uri;
    }
}
