/*
 * Holds one snake or ladder on a board as a nullable start square and end square read from JSON.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakeOrLadderStateDTO
    {
        [JsonProperty("end")] public int? End;

        [JsonProperty("start")] public int? Start;
    }
}
