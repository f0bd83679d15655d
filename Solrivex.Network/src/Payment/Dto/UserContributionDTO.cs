/*
 * One contribution entry returned with a finished purchase: its id, type string, points, user id
 * and a long time value.
 */
using Newtonsoft.Json;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class UserContributionDTO
    {
        [JsonProperty("contributionType")]
        public string ContributionType;
        [JsonProperty("id")]
        public long? Id;
        [JsonProperty("points")]
        public double? Points;
        [JsonProperty("time")]
        public long? Time;
        [JsonProperty("userId")]
        public long? UserId;
    }
}
