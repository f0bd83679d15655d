/*
 * Describes a mini game offer through an availability flag, a name, a config type, an image
 * location string and a list of buttons.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MiniGameBonusInfo
    {
        [JsonProperty(PropertyName = "available")]
        public bool? Available;
        /// <summary>
        /// Each element binds through MiniGameButtonDto, and a missing or null array leaves this
        /// field null.
        /// </summary>
        [JsonProperty(PropertyName = "buttons")]
        public List<Solrivex.Network.Api.Bonus.Dto.MiniGameButtonDto> Buttons;
        [JsonProperty(PropertyName = "configType")]
        public string ConfigType;
        [JsonProperty(PropertyName = "name")]
        public string Name;
        [JsonProperty(PropertyName = "imageLocation")]
        public string ImageLocation;
    }
}
