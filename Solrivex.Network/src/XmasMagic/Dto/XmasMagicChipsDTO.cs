/*
 * Maps the JSON chips object to a dictionary of string keys and integer values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicChipsDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
    }
}
