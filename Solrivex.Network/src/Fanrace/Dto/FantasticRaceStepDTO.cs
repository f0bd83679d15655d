/*
 * One step on a race map: a type string plus an optional mini-game, wheel and reward list, any of
 * which may be null.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceStepDTO
    {
        [JsonProperty(PropertyName = "miniGame")]
        public FantasticRaceMiniGameDTO MiniGame;

        [JsonProperty(PropertyName = "rewards")]
        public List<FantasticRaceRewardDTO> Rewards;

        [JsonProperty(PropertyName = "type")]
        public string Type;

        [JsonProperty(PropertyName = "wheel")]
        public FantasticRaceWheelDTO Wheel;
    
    }
}
