/*
 * Result of a progress call read from JSON: a chip dictionary, per-step results, an optional grand
 * prize result, the map index, nullable map progress and a round-finished flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicProgressResultDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;

        [JsonProperty("grandPrizeReward")]
        public XmasMagicStepResultDTO GrandPrizeReward;

        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("mapProgress")]
        public double? MapProgress;

        [JsonProperty("roundFinished")]
        public bool? RoundFinished;

        [JsonProperty("stepResults")]
        public List<XmasMagicStepResultDTO> StepResults;
    }
}
