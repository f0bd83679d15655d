/*
 * A deserialized response carrying action, hash and uri strings; the nullable NotFound stays null
 * when the JSON omits it.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
public class GameLobbyConfigResponse
{
    [JsonProperty("action")]
    public string Action;


    [JsonProperty("notFound")]
    public bool? NotFound;


    [JsonProperty("hash")]
    public string Hash;


    [JsonProperty("uri")]
    public string Uri;

}
}
