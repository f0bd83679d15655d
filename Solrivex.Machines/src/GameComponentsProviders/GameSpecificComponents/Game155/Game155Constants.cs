/*
 * JSON-mapped feature settings holding wheel sector lists and anticipation icon lists, each keyed
 * by an integer.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public class Game155Constants : BaseSlotFeatureConfig
    {
        [JsonMember("wheelConfigs")]
        public Dictionary<int, List<WheelSectorConfig>> WheelConfigs { get; set; }
        [JsonMember("anticipationFeatureIcons")]
        public Dictionary<int, List<int>> IconsSet { get; set; }
    }

    /// <summary>
    /// One wheel sector read from JSON, made of a type string and an integer value.
    /// </summary>
    public class WheelSectorConfig
    {
        [JsonMember("type")]
        public string Type { get; set; }

        [JsonMember("value")]
        public int Value { get; set; }
    }
}
