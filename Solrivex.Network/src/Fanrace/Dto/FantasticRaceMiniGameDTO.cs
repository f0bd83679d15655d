/*
 * Mini-game payload holding a type string, optional map and step positions, a reward list and a
 * separate list of won rewards.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceMiniGameDTO
    {
        /// <summary>
        /// Nullable, so a missing or null index stays null and is not confused with a real index of
        /// zero.
        /// </summary>
        [JsonProperty("mapIndex")]
        public int? MapIndex;
        [JsonProperty("rewards")]
        public List<FantasticRaceRewardDTO> Rewards;
        [JsonProperty("stepIndex")]
        public int? StepIndex;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("wonRewards")]
        public List<FantasticRaceRewardDTO> WonRewards;
    }
}
