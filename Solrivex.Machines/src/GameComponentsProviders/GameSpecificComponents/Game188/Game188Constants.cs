/*
 * Feature settings for this game, read from JSON under the keys shown, in addition to those of
 * BaseSlotFeatureConfig.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    public class Game188Constants : BaseSlotFeatureConfig
    {
        [JsonMember("activatorsForMapStep")]
        public int ActivatorsForMapStep { get; set; }
        
        [JsonMember("delayForMovingAnimation")]
        public int DelayForMovingAnimation { get; set; }
    }
}
