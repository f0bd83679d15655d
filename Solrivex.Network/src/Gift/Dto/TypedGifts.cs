/*
 * Groups gift id strings under one type, and serves both collect requests and collect responses.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class TypedGifts
    {
        [JsonProperty("ids")]
        public List<string> Ids;

        [JsonProperty("type")]
        public string Type;
    }
}
