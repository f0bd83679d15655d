/*
 * Wraps one SharingBonusRewardDTO under the JSON key bonus.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SharingBonusResponse
    {
        [JsonProperty("bonus")]
        public SharingBonusRewardDTO Bonus;
    }
}
