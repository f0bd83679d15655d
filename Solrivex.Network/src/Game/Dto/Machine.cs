/*
 * Describes one game entry exchanged as JSON through Newtonsoft.Json, with each public field bound
 * to the camel-case key in its JsonProperty attribute. RoomDTO holds lists of these as its games
 * and favourite games.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Game.Dto
{
    public class Machine
    {
        [JsonProperty("action")]
        public string Action;

        [JsonProperty("actionParams")]
        public List<KeyValueActionParam_String> ActionParams;

        [JsonProperty("assetsLocation")]
        public string AssetsLocation;

        [JsonProperty("assetsVersion")]
        public string AssetsVersion;

        [JsonProperty("availableFromLevel")]
        public int? AvailableFromLevel;

        [JsonProperty("clientVersion")]
        public int? ClientVersion;

        [JsonProperty("iconLocation")]
        public string IconLocation;

        [JsonProperty("id")]
        public string Id;

        [JsonProperty("imageUrl")]
        public string ImageUrl;

        [JsonProperty("itemType")]
        public string ItemType;

        [JsonProperty("labels")]
        public List<string> Labels;

        /// <summary>
        /// Unlike the nullable numbers here, this is a plain int: when the JSON omits the key the
        /// field stays 0, so a missing position can't be told apart from position 0.
        /// </summary>
        [JsonProperty("position")]
        public int Position;

        [JsonProperty("sceneName")]
        public string SceneName;

        [JsonProperty("sceneUrl")]
        public string SceneUrl;

        [JsonProperty("sizeType")]
        public string SizeType;

        [JsonProperty("specialIconLocation")]
        public string SpecialIconLocation;

        [JsonProperty("title")]
        public string Title;
        
    }
}
