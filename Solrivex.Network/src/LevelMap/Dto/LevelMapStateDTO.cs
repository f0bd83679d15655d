/*
 * Holds the level map state as deserialized from JSON: start, end and current level numbers, the
 * userId, the map steps and the started challenges. Every scalar is nullable, so a missing key
 * reads as null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.LevelMap.Dto
{
    public class LevelMapStateDTO
    {
        [JsonProperty("currentLevel")]
        public int? CurrentLevel;

        [JsonProperty("endLevel")]
        public int? EndLevel;

        [JsonProperty("startLevel")]
        public int? StartLevel;

        [JsonProperty("startedChallenges")]
        public List<LevelMapChallengeDTO> StartedChallenges;

        [JsonProperty("steps")]
        public List<LevelMapStepDTO> Steps;

        [JsonProperty("userId")]
        public int? UserId;
    }
}
