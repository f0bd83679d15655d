/*
 * Groups machines into a room, with Games and FavoriteGames as separate lists of the same Machine
 * type; the nullable Id and AvailableFromLevel stay null when the JSON leaves them out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class RoomDTO
    {

        [JsonProperty("availableFromLevel")]
        public int? AvailableFromLevel;

        [JsonProperty("favoriteGames")]
        public List<Machine> FavoriteGames;

        [JsonProperty("games")]
        public List<Machine> Games;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("labels")]
        public List<string> Labels;

        [JsonProperty("title")]
        public string Title;

    }
}
