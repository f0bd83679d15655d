/*
 * Maps a card's JSON rank and suite fields onto two strings.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.War.Dto
{
    public class CardDTO
    {
        [JsonProperty("rank")]
        public string Rank;

        [JsonProperty("suite")]
        public string Suite;
    }
}
