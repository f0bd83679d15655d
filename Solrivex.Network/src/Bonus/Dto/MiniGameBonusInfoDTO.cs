/*
 * Mini game bonus description: an availability flag, a list of MiniGameButtonDto, and config type,
 * image location and name strings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusInfoDTO
    {
        /// <summary>
        /// Nullable, so callers must treat null separately from false.
        /// </summary>
        [JsonProperty("available")]
        public bool? Available;

        [JsonProperty("buttons")]
        public List<MiniGameButtonDto> Buttons;

        [JsonProperty("configType")]
        public string ConfigType;

        [JsonProperty("imageLocation")]
        public string ImageLocation;

        [JsonProperty("name")]
        public string Name;

    }

}
