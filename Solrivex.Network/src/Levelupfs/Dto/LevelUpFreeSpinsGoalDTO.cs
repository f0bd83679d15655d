/*
 * Response of the levelupfs state call, holding a compensation list and two nullable level
 * numbers; any key absent from the JSON leaves its field null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Levelupfs.Dto
{
    public class LevelUpFreeSpinsGoalDTO
    {
        [JsonProperty("compensations")]
        public List<CompensationDTO> Compensations;

        [JsonProperty("level")]
        public Int32? Level;

        [JsonProperty("levelDelta")]
        public Int32? LevelDelta;
    }
}
