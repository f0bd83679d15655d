/*
 * Mini game status: an availability flag, its configuration, and current, start and target
 * experience values.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameInfoDTO
    {
        [JsonProperty("available")]
        public bool? Available;

        [JsonProperty("config")]
        public MinigameConfigDTO Config;

        /// <summary>
        /// Stored as received; this class does not compare it against StartXp or TargetXp.
        /// </summary>
        [JsonProperty("currentXp")]
        public double? CurrentXp;

        [JsonProperty("startXp")]
        public double? StartXp;

        [JsonProperty("targetXp")]
        public double? TargetXp;

    }

}
