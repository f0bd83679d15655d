/*
 * Describes a map from JSON: a name, a nullable initial progress and its step objects in array
 * order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicMapDTO
    {
        [JsonProperty("initialProgress")]
        public double? InitialProgress;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("steps")]
        public List<XmasMagicStepDTO> Steps;
    }
}
