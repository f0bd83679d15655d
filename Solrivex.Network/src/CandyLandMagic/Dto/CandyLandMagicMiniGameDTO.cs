/*
 * Deserializes a mini-game entry. MapIndex and StepIndex stay null when the JSON omits them, and
 * Rewards and WonRewards are separate lists of the same reward type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicMiniGameDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("rewards")]
        public List<CandyLandMagicRewardDTO> Rewards;

        [JsonProperty("stepIndex")]
        public int? StepIndex;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("wonRewards")]
        public List<CandyLandMagicRewardDTO> WonRewards;
    }
}
