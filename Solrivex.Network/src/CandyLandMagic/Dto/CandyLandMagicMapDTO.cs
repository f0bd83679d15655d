/*
 * Describes one map read from JSON: its name, a nullable initial progress value and its list of
 * steps.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.CandyLandMagic.Dto
{
    public class CandyLandMagicMapDTO
    {
        [JsonProperty("initialProgress")]
        public double? InitialProgress;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("steps")]
        public List<CandyLandMagicStepDTO> Steps;
    }
}
