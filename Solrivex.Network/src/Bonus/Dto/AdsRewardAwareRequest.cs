/*
 * Request payload that extends BaseRequest with a single optional collectAdReward flag.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class AdsRewardAwareRequest : BaseRequest
    {
        [JsonProperty("collectAdReward")]
        public bool? CollectAdReward;

    }

}
