/*
 * Play conditions for a mini game: an optional experience value and an optional level.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigamePlayConditionsDTO
    {
        [JsonProperty("experience")]
        public double? Experience;

        [JsonProperty("level")]
        public int? Level;

    }

}
