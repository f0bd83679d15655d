/*
 * Pairs a gift type string with a list of id and params string pairs for parametrized collection.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class ParametrizedGift
    {
        [JsonProperty("parametrizedIds")]
        public List<ParametrizedId_String_String> ParametrizedIds;

        [JsonProperty("type")]
        public string Type;
    }
}
