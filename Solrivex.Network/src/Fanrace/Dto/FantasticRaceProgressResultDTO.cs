/*
 * Result of a progress step, with chip counts by string key, per-step results, an optional grand
 * prize and the resulting map position and round status.
 */
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceProgressResultDTO
    {
        /// <summary>
        /// JSON object keys become the dictionary's string keys; an absent field leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "chips")]
        public Dictionary<string, int> Chips;

        [JsonProperty(PropertyName = "grandPrizeReward")]
        public FantasticRaceStepResultDTO GrandPrizeReward;

        [JsonProperty(PropertyName = "mapIndex")]
        public int? MapIndex;

        [JsonProperty(PropertyName = "mapProgress")]
        public double? MapProgress;

        [JsonProperty(PropertyName = "roundFinished")]
        public bool? RoundFinished;

        [JsonProperty(PropertyName = "stepResults")]
        public List<FantasticRaceStepResultDTO> StepResults;
    
    }
}
