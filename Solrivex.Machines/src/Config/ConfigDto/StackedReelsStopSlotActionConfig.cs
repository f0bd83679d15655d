/*
 * Three float settings read from JSON, each marked not required; if nothing assigns a property, it
 * keeps the C# default of 0.
 */
namespace Solrivex.Machines.Slots.Config.ConfigDto
{
    using Pulse.Json;
  
    public class StackedReelsStopSlotActionConfig
    {
        [JsonMember("showStacksHitRate", IsRequired = false)]
        public float ShowStacksHitRate { get; set; }
        [JsonMember("accelerateIfWinImpossible", IsRequired = false)]
        public float AccelerateIfWinImpossible { get; set; }
        [JsonMember("setUpDistribution", IsRequired = false)]
        public float SetUpDistribution { get; set; }
    }
}
