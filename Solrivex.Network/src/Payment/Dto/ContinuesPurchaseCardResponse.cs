/*
 * Response envelope carrying only the current continues-purchase card under "cardData".
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseCardResponse
    {
        [JsonProperty("cardData")]
        public ContinuesPurchaseCardDataDTO CardData;
    }
}
