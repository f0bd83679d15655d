/*
 * Holds a V2 indicator state: one list for the lobby, a left and right pair of lists for slots,
 * and a nullable timeToEnd.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.IndicatorPos.Dto
{
    public class IndicatorPositionsV2StateDTO
    {
        [JsonProperty("lobby")]
        public List<string> Lobby;

        [JsonProperty("slot")]
        public IndicatorPositionsV2SlotDTO Slot;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;
    }
}
