/*
 * Holds the bonus of a continues-purchase card twice, as "amount" and as "amountUsd"; either reads
 * null when the key is absent.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class ContinuesPurchaseBonusDTO
    {
        [JsonProperty("amount")]
        public double? Amount;
        [JsonProperty("amountUsd")]
        public double? AmountUsd;
    }
}
