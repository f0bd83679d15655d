/*
 * Top-level games configuration mapped from JSON. It holds base URIs, app version and platform
 * strings, and rooms that each carry their own list of machines.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Network.Api.Game.Dto
{
    /// <summary>
    ///  Available Games configuration
    /// </summary>
    public class GameConfig
    {
        /// <summary>
        /// A nullable long, so it stays null when the key is missing.
        /// </summary>
        [JsonProperty(PropertyName = "group")]
        public System.Nullable<long> Group { get; set; }

        /// <summary>
        /// These URIs are kept as raw strings, and this class neither validates them nor joins them
        /// with paths.
        /// </summary>
        [JsonProperty(PropertyName = "baseIconURI")]
        public string BaseIconURI { get; set; }

        [JsonProperty(PropertyName = "baseURI")]
        public string BaseURI { get; set; }

        [JsonProperty(PropertyName = "appVersion")]
        public string AppVersion { get; set; }

        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }

        /// <summary>
        ///  Rooms configuration
        /// </summary>
        [JsonProperty(PropertyName = "rooms")]
        public List<Room> Rooms { get; set; }
    }
}
