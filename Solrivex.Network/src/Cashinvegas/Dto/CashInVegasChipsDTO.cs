/*
 * Carries the JSON chips object as a map from string keys to int values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Cashinvegas.Dto
{
    public class CashInVegasChipsDTO
    {
        /// <summary>
        /// Values are int, so a JSON number outside the Int32 range makes Newtonsoft
        /// deserialization fail.
        /// </summary>
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
    }
}
