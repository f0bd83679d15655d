/*
 * Response body of collectDailyBonus: chip counts per string key under JSON "chips".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicChipsDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
    }
}
