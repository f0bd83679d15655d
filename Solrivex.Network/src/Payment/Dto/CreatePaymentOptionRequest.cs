/*
 * Request body describing a payment option to create, with a title, a type string, a price and
 * custom key-value parameters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class CreatePaymentOptionRequest : BaseRequest
    {
        /// <summary>
        /// Uses MapEntryStringValue, not the MapEntryStringValueDTO used by the response types in
        /// this namespace.
        /// </summary>
        [JsonProperty("customParams")]
        public List<MapEntryStringValue> CustomParams;
        [JsonProperty("price")]
        public double? Price;
        [JsonProperty("title")]
        public string Title;
        [JsonProperty("type")]
        public string Type;
    }
}
