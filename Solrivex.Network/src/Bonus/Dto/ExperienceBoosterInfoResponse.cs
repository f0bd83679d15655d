/*
 * Pairs the current booster state, typed from the common namespace, with a list of booster
 * configurations.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class ExperienceBoosterInfoResponse
    {
        [JsonProperty(PropertyName = "state")]
        public Solrivex.Network.Api.Common.Dto.ExperienceBoosterState State;
        /// <summary>
        /// This is null when the config key is absent, and an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty(PropertyName = "config")]
        public List<Solrivex.Network.Api.Bonus.Dto.ExperienceBoosterConfig> Config;
    }
}
