/*
 * Request body listing page type strings under "types", on top of the BaseRequest fields.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
    public class PaymentPageRequest : BaseRequest
    {
        [JsonProperty("types")]
        public List<string> Types;
    }
}
