/*
 * Holds one board-game state read through Newtonsoft.Json's JsonProperty names. It pairs three
 * lists of SpotGroupDTO entries and a list of UpgradeGroupDTO entries with plain integer counters.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class MonopolyGroupDTO
    {
        [JsonProperty("attributes")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.SpotGroupDTO> Attributes;
        /// <summary>
        /// The integer fields here are not nullable. A missing key leaves 0, and a JSON null makes
        /// Newtonsoft.Json throw while reading.
        /// </summary>
        [JsonProperty("avatarId")]
        public int AvatarId;
        [JsonProperty("avatarInit")]
        public int AvatarInit;
        [JsonProperty("avatarPosition")]
        public int AvatarPosition;
        [JsonProperty("board")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.SpotGroupDTO> Board;
        [JsonProperty("nextBoard")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.SpotGroupDTO> NextBoard;
        [JsonProperty("nextTokens")]
        public int NextTokens;
        [JsonProperty("tokens")]
        public int Tokens;
        [JsonProperty("updates")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.UpgradeGroupDTO> Updates;
    }
}
