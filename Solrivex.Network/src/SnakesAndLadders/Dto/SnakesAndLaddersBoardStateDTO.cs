/*
 * Describes one board: its snake and ladder lists, a list of nullable prize values and a step
 * count. All are nullable, so a key missing from the JSON stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakesAndLaddersBoardStateDTO
    {
        [JsonProperty("ladders")] public List<SnakeOrLadderStateDTO> Ladders;

        [JsonProperty("prizes")] public List<int?> Prizes;

        [JsonProperty("snakes")] public List<SnakeOrLadderStateDTO> Snakes;

        [JsonProperty("steps")] public int? Steps;
    }
}
