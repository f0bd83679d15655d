/*
 * One payment page: its id and type, the payment options it offers, one image set per resolution,
 * and optional start and end values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PaymentPageDTO
    {
        [JsonProperty("end")]
        public long? End;
        [JsonProperty("excludeEndMultipliers")]
        public bool? ExcludeEndMultipliers;
        /// <summary>
        /// Non-nullable: a missing "id" leaves 0, and a JSON null makes Newtonsoft throw instead of
        /// yielding null.
        /// </summary>
        [JsonProperty("id")]
        public int Id;
        [JsonProperty("imageList")]
        public List<PaymentPageImageDTO> ImageList;
        [JsonProperty("paymentOptions")]
        public List<PaymentOptionDTO> PaymentOptions;
        [JsonProperty("start")]
        public long? Start;
        [JsonProperty("type")]
        public string Type;
    }
}
