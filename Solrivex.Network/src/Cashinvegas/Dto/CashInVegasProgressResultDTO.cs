/*
 * Carries the outcome of a progress call: chip counts and challenges, the resulting map index,
 * progress and round flag, and a list of per-step results.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasProgressResultDTO
    {
        [JsonProperty("chipChallenges")]
        public List<CashInVegasChipChallengeDTO> ChipChallenges;
        
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
        
        /// <summary>
        /// GrandPrizeReward reuses the step result type rather than the reward type, so it can
        /// carry map, step, wheel and updated user fields too.
        /// </summary>
        [JsonProperty("grandPrizeReward")]
        public CashInVegasStepResultDTO GrandPrizeReward;
        
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        
        [JsonProperty("mapProgress")]
        public double? MapProgress;
        
        [JsonProperty("roundFinished")]
        public bool? RoundFinished;
        
        [JsonProperty("stepResults")]
        public List<CashInVegasStepResultDTO> StepResults;
    }    
}
