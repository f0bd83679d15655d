using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Network.Api.Game.Dto
{
    /// <summary>
    ///  Describes the game room.
    /// </summary>
    public class Room
    {
        /// <summary>
        ///  Room's title
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Labels are free strings and no set of values is enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "labels")]
        public List<string> Labels { get; set; }

        /// <summary>
        ///  Room's games configurations
        /// </summary>
        [JsonProperty(PropertyName = "games")]
        public List<Machine> Games { get; set; }

        /// <summary>
        ///  Room's unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<int> Id { get; set; }

        /// <summary>
        ///  Available from level for sequential rooms.
        /// </summary>
        [JsonProperty(PropertyName = "availableFromLevel")]
        public System.Nullable<int> AvailableFromLevel { get; set; }
    }
}
