/*
 * Wraps the rewards array; the list is null when the key is absent.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
    public class DailyRewardBonusesResponse 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("rewards")]
        public List<DailyUserRewardInfo> Rewards;
    }
}
