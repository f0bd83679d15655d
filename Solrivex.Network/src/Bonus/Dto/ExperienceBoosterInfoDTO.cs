/*
 * Pairs a list of ExperienceBoosterConfigDTO options with a single ExperienceBoosterStateDTO state
 * object.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ExperienceBoosterInfoDTO
    {
        [JsonProperty("config")]
        public List<ExperienceBoosterConfigDTO> Config;

        [JsonProperty("state")]
        public ExperienceBoosterStateDTO State;

    }

}
