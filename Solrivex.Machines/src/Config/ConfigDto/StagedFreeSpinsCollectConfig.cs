/*
 * Per-stage settings read from JSON as three separate lists, two of ints and one of floats;
 * nothing here checks that the lists have equal lengths.
 */
namespace Solrivex.Machines.Slots.Config.ConfigDto
{
    using System.Collections.Generic;
    using Pulse.Json;
  
    public class StagedFreeSpinsCollectConfig
    {
        [JsonMember("stageLength")]
        public List<int> StageLength { get; set; }
        [JsonMember("stageFreeSpinsCount")]
        public List<int> StageFreeSpinsCount { get; set; }
        [JsonMember("stageEndValues")]
        public List<float> StageEndValues { get; set; }
    }
}
