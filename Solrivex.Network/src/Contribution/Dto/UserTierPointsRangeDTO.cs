/*
 * Describes one tier's range with nullable start, end and order values, its tier name, and
 * optional unlock details.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contribution.Dto
{
    public class UserTierPointsRangeDTO
    {
        [JsonProperty("end")]
        public double? End;

        [JsonProperty("order")]
        public int? Order;

        [JsonProperty("start")]
        public double? Start;

        [JsonProperty("tier")]
        public string Tier;

        [JsonProperty("unlockInfo")]
        public TierUnlockInfoDTO UnlockInfo;
    }
}
