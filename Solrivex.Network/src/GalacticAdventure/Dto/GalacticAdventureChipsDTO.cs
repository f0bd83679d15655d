/*
 * Holds the chips map that Json.NET reads from a response's "chips" field.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.GalacticAdventure.Dto
{
    public class GalacticAdventureChipsDTO
    {
        [JsonProperty("chips")]
        public Dictionary<string, int> Chips;
    }
}
