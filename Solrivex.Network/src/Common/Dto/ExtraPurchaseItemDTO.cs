/*
 * Pairs an item type with a list of string key/value parameters for JSON mapping.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
    public class ExtraPurchaseItemDTO
    {
        [JsonProperty("parameters")] public List<MapEntryStringValueDTO> Parameters;
        [JsonProperty("type")] public string Type;
    }
}
