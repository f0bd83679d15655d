/*
 * Groups two feature settings read from JSON, the staged free-spins collect settings and the
 * stacked-reels stop settings, each under its own key.
 */
namespace Solrivex.Machines.Slots.Config.ConfigDto
{
    using Pulse.Json;
  
    public class SlotFeaturesConfig
    {
        [JsonMember("stagedFreeSpinsCollectConfig")]
        public StagedFreeSpinsCollectConfig StagedFreeSpinsCollectConfig { get; set; }
        [JsonMember("stackedReelsStopSlotActionConfig")]
        public StackedReelsStopSlotActionConfig StackedReelsStopSlotActionConfig { get; set; }
    }
}
