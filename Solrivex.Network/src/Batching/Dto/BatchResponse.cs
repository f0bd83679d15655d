/*
 * Holds the batch reply as an untyped map from name to deserialized value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Batching.Dto
{
    public class BatchResponse
    {
        [JsonProperty("response")] public Dictionary<string, object> Response;
    }
}
