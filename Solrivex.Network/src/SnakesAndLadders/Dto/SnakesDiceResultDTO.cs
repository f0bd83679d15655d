/*
 * One dice move or bonus outcome: the positions before and after, a nullable reward amount and a
 * free-form type string. It appears as Moves in reward responses and as WonBonuses in round state.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.SnakesAndLadders.Dto
{
    public class SnakesDiceResultDTO
    {
        [JsonProperty("positionAfter")] public int? PositionAfter;

        [JsonProperty("positionBefore")] public int? PositionBefore;

        [JsonProperty("rewardAmount")] public double? RewardAmount;

        [JsonProperty("type")] public string Type;
    }
}
