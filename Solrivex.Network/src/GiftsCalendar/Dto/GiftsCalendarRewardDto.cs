/*
 * One reward item: a coin amount, a currency and a reward type string, plus key/value params;
 * every field stays null when its JSON key is missing.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
    public class GiftsCalendarRewardDto
    {
        [JsonProperty("coinsPrize")] public double? CoinsPrize;
        [JsonProperty("currency")] public string Currency;
        [JsonProperty("params")] public List<MapEntryStringValueDTO> Params;
        [JsonProperty("rewardType")] public string RewardType;
    }
}
