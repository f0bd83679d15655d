/*
 * Identifies a gift by a string id, unlike the numeric ids used by the other bonus types.
 */
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class SocialGiftBonus
    {
        [JsonProperty(PropertyName = "id")]
        public string Id;
    }
}
