/*
 * Invitation bonus counters with a nullable last-collected stamp, amount already collected and id,
 * each left null when its key is absent.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class InvitationBonus
    {
        [JsonProperty(PropertyName = "lastCollected")]
        public long? LastCollected;
        [JsonProperty(PropertyName = "alreadyCollected")]
        public double? AlreadyCollected;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
    }
}
