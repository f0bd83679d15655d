/*
 * Holds one button's cost, index, status, integer type and value. TypeName is a separate string
 * beside the integer Type, and nothing here keeps the two in step.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
    using Newtonsoft.Json;

    public class TStaticButtonDTO
    {
        [JsonProperty("cost")]
        public System.Nullable<int> Cost;
        [JsonProperty("index")]
        public System.Nullable<int> Index;
        [JsonProperty("status")]
        public System.Nullable<int> Status;
        [JsonProperty("type")]
        public System.Nullable<int> Type;
        [JsonProperty("typeName")]
        public string TypeName;
        [JsonProperty("value")]
        public System.Nullable<double> Value;
    }
}
