/*
 * Describes one spot with coins, a token, a type and a subType; Coins and Token are non-nullable,
 * so missing keys read as 0.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class SpotGroupDTO
    {
        [JsonProperty("coins")]
        public double Coins;
        [JsonProperty("subType")]
        public string SubType;
        [JsonProperty("token")]
        public int Token;
        [JsonProperty("type")]
        public string Type;
    }
}
