/*
 * Holds one paytable row: its ExtraGainsDTO extras, an index, an integer value, a double total
 * value and a type string, with each number nullable.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class RoundPaytableItemDTO
    {
        [JsonProperty("extraValues")]
        public System.Collections.Generic.List<Solrivex.Network.Api.Slots.Dto.ExtraGainsDTO> ExtraValues;
        [JsonProperty("index")]
        public System.Nullable<int> Index;
        [JsonProperty("totalValue")]
        public System.Nullable<double> TotalValue;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("value")]
        public System.Nullable<int> Value;
    }
}
