/*
 * Progress of one round inside the game state: the current position, a nullable double round
 * prize, and the bonuses won, which reuse the dice result shape.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakesAndLaddersRoundStateDTO
    {
        [JsonProperty("currentPosition")] public int? CurrentPosition;

        [JsonProperty("roundPrize")] public double? RoundPrize;

        [JsonProperty("wonBonuses")] public List<SnakesDiceResultDTO> WonBonuses;
    }
}
