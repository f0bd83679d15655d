/*
 * Wraps the JSON "params" array of string-valued entries; FinishedPurchaseDTO nests it under
 * "additionalData".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;
namespace Solrivex.Network.Api.Payment.Dto
{
    public class AdditionalDataDTO
    {
        [JsonProperty("params")]
        public List<MapEntryStringValueDTO> Params;
    }
}
