/*
 * Holds one banner from the banner list: its id, room, scene, layout position, key-value
 * parameters, scene resources and start and end times.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Inapp.Dto
{
    public class AdsBannerDTO
    {
        /// <summary>
        /// Nullable like the other numbers here, so a banner sent without times gets null rather
        /// than zero.
        /// </summary>
        [JsonProperty("endTimeMillisUtc")]
        public long? EndTimeMillisUtc;

        [JsonProperty("id")]
        public int? Id;

        [JsonProperty("layoutPosition")]
        public string LayoutPosition;

        [JsonProperty("params")]
        public List<KeyValueActionParam_String> Params;

        [JsonProperty("roomId")]
        public int? RoomId;

        [JsonProperty("scene")]
        public string Scene;

        [JsonProperty("sceneResources")]
        public List<SceneResourceDTO> SceneResources;

        [JsonProperty("startTimeMillisUtc")]
        public long? StartTimeMillisUtc;
    }
}
