/*
 * Maps the JSON key "fireDelay" onto the integer FireDelay setting.
 */
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public class NecromancerConfig
    {
        [JsonMember("fireDelay")]
        public int FireDelay { get; set; }
    }
}
