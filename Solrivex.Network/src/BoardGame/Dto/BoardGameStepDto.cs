/*
 * Pairs a nullable board step id with the prize at that step.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.BoardGame.Dto
{
    public class BoardGameStepDTO
    {
        [JsonProperty("id")] public int? Id;
        [JsonProperty("prize")] public BoardGamePrizeDTO Prize;
    }
}
