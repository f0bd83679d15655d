/*
 * Game-specific settings for this slot, read from JSON through the JsonMember keys on top of the
 * base feature config. They include name lists and string maps for free spins, a wheel and map
 * steps, plus integer durations for nudges, collects and quests.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    public class Game153Config : BaseSlotFeatureConfig
    {
        [JsonMember("freeSpinsWithReelFreeze")]
        public List<string> FreeSpinsWithReelFreeze;
        
        [JsonMember("wheelConfig")]
        public Dictionary<string, List<string>> WheelConfig;
        
        [JsonMember("bigMapSteps")]
        public Dictionary<string, string> BigMapSteps;
        
        [JsonMember("fakeNudgeAnticipationDuration")]
        public int FakeNudgeAnticipationDuration;
        
        [JsonMember("realNudgeAnticipationDuration")]
        public int RealNudgeAnticipationDuration;
        
        /// <summary>
        /// This field is bound to the key "colectDelayDuration", not one derived from its name, so
        /// config files must use that exact key.
        /// </summary>
        [JsonMember("colectDelayDuration")]
        public int CollectDelayDuration;
        
        [JsonMember("questDelayDuration")]
        public int QuestDelayDuration;
        
        [JsonMember("fastSpinAfterCollectDelay")]
        public int FastSpinAfterCollectDelay;
        
        [JsonMember("nudgeDuration")]
        public int NudgeDuration;
    }
}
