/*
 * A pair of optional doubles, max and step, used by DailyBonusWheelBonusInfoDTO for each bonus
 * kind.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class Entry
    {
        [JsonProperty("max")]
        public double? Max;

        [JsonProperty("step")]
        public double? Step;

    }

}
