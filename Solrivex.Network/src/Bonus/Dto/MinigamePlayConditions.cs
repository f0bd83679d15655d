/*
 * Experience and level values tied to mini game play, both nullable and null when absent.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigamePlayConditions
    {
        [JsonProperty(PropertyName = "experience")]
        public double? Experience;
        [JsonProperty(PropertyName = "level")]
        public int? Level;
    }
}
