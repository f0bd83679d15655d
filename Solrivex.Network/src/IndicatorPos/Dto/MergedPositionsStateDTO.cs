/*
 * Pairs the two fixed-slot states that GetIndicatorPosConfig returns from one response, one for
 * each of the two JSON keys.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class MergedPositionsStateDTO
    {
        [JsonProperty("hrIndicatorPositionsState")]
        public IndicatorPositionsStateDTO HrIndicatorPositionsState;

        [JsonProperty("indicatorPositionsState")]
        public IndicatorPositionsStateDTO IndicatorPositionsState;
    }
}
