/*
 * Progress block nested in both PlinkoDropBallDTO and PlinkoStateDTO. Goal and Progress are
 * doubles, and absent keys leave null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoProgressStateDTO
    {
        [JsonProperty("ballsCount")]
        public int? BallsCount;

        [JsonProperty("campaignStarted")]
        public bool? CampaignStarted;

        [JsonProperty("goal")]
        public double? Goal;

        [JsonProperty("progress")]
        public double? Progress;
    }
}
