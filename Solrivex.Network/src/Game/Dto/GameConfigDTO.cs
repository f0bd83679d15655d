/*
 * Game configuration read from JSON: app version, base and icon URIs, platform, an optional
 * numeric group and a list of rooms. Any of these left out of the JSON stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class GameConfigDTO
    {
        [JsonProperty("appVersion")]
        public string AppVersion;

        [JsonProperty("baseIconURI")]
        public string BaseIconURI;

        [JsonProperty("baseURI")]
        public string BaseURI;

        [JsonProperty("group")]
        public long? Group;

        [JsonProperty("platform")]
        public string Platform;

        [JsonProperty("rooms")]
        public List<RoomDTO> Rooms;
    }
}
