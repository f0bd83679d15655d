/*
 * Response carrying a single giftToken string read from JSON.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class GetTierUpGiftTokenResponse
    {
        [JsonProperty("giftToken")]
        public string GiftToken;
    }
}
