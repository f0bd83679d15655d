/*
 * Outcome of one resolved step, carrying the step definition's fields plus its map and step
 * indices, a social gift id and the updated user record.
 */
using System;
using System.Collections.Generic;

using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceStepResultDTO
    {
        [JsonProperty(PropertyName = "mapIndex")]
        public int? MapIndex;

        [JsonProperty(PropertyName = "miniGame")]
        public FantasticRaceMiniGameDTO MiniGame;

        [JsonProperty(PropertyName = "rewards")]
        public List<FantasticRaceRewardDTO> Rewards;

        /// <summary>
        /// Kept as a string, and null when the JSON omits it.
        /// </summary>
        [JsonProperty(PropertyName = "socialGiftId")]
        public string SocialGiftId;

        [JsonProperty(PropertyName = "stepIndex")]
        public int? StepIndex;

        [JsonProperty(PropertyName = "type")]
        public string Type;

        [JsonProperty(PropertyName = "updatedUser")]
        public UpdatedUserDTO UpdatedUser;

        [JsonProperty(PropertyName = "wheel")]
        public FantasticRaceWheelDTO Wheel;
    
    }
}
