/*
 * Invitation bonus record with an id, an amount already collected, and a last-collected value
 * stored as a long.
 */
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationBonusDTO
    {
        [JsonProperty("alreadyCollected")]
        public double? AlreadyCollected;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("lastCollected")]
        public long? LastCollected;

    }

}
