/*
 * Pairs the two V2 states that GetIndicatorPosV2Config returns from one response, one for each of
 * the two JSON keys.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class MergedPositionsV2StateDTO
    {
        [JsonProperty("hrIndicatorPositionsState")]
        public IndicatorPositionsV2StateDTO HrIndicatorPositionsState;

        [JsonProperty("indicatorPositionsState")]
        public IndicatorPositionsV2StateDTO IndicatorPositionsState;
    }
}
