/*
 * Holds ball counts, a campaign flag, and a goal and progress pair as nullable fields, so each one
 * reads as null when the JSON leaves it out.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class PlinkoSpinProgressStateDTO
    {
        [JsonProperty("addedBalls")]
        public System.Nullable<int> AddedBalls;
        [JsonProperty("ballsCount")]
        public System.Nullable<int> BallsCount;
        [JsonProperty("campaignStarted")]
        public System.Nullable<bool> CampaignStarted;
        [JsonProperty("goal")]
        public System.Nullable<double> Goal;
        [JsonProperty("progress")]
        public System.Nullable<double> Progress;
    }
}
