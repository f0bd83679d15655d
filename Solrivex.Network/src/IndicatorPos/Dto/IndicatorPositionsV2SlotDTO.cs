/*
 * Lists indicator entries for the left and right sides of a slot screen in the V2 format.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class IndicatorPositionsV2SlotDTO
    {
        [JsonProperty("left")]
        public List<string> Left;

        [JsonProperty("right")]
        public List<string> Right;
    }
}
