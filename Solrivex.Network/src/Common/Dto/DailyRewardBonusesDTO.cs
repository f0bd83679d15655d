/*
 * Wraps the list of daily reward entries returned as JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class DailyRewardBonusesDTO
    {
        [JsonProperty("rewards")] public List<DailyUserRewardInfoDTO> Rewards;
    }
}
