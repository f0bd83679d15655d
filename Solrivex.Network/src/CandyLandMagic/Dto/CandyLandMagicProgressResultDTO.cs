/*
 * Result of one progress call: updated chip counts, map index and progress, whether the round
 * finished, per-step results, and a grand prize that reuses the step-result type. Scalars left out
 * of the JSON deserialize as null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicProgressResultDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;

        [JsonProperty("grandPrizeReward")]
        public CandyLandMagicStepResultDTO GrandPrizeReward;

        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("mapProgress")]
        public double? MapProgress;

        [JsonProperty("roundFinished")]
        public bool? RoundFinished;

        [JsonProperty("stepResults")]
        public List<CandyLandMagicStepResultDTO> StepResults;
    }
}
