/*
 * Maps the JSON key "enabled" onto Enabled through Pulse.Json.
 */
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public class NearMissConfig
    {
        [JsonMember("enabled")]
        public bool Enabled { get; set; }
    }
}
