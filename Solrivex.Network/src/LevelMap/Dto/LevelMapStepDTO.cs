/*
 * Holds one step of the level map. Coins and Level are not nullable, so a missing key leaves 0,
 * which cannot be told apart from a real 0.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.LevelMap.Dto
{
    public class LevelMapStepDTO
    {
        [JsonProperty("coins")]
        public double Coins;

        [JsonProperty("gifts")]
        public List<LevelMapGiftDTO> Gifts;

        [JsonProperty("level")]
        public int Level;

        [JsonProperty("locked")]
        public bool? Locked;
    }
}
