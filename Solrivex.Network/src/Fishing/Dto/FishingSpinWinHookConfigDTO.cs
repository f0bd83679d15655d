/*
 * Maps a JSON object whose property names are bet values to hook type strings. Newtonsoft.Json
 * parses each name into a double dictionary key.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Fishing.Dto
{
    public class FishingSpinWinHookConfigDTO
    {
        [Newtonsoft.Json.JsonProperty("highestHookPerBet")]
        public Dictionary<double, string> HighestHookPerBet;
    }
}
