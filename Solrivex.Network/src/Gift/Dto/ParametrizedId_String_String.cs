/*
 * Pairs an id string with params kept as one raw string.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Newtonsoft.Json;

    public class ParametrizedId_String_String
    {
        [JsonProperty("id")]
        public string Id;

        [JsonProperty("params")]
        public string Params;
    }
}
