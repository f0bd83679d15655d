/*
 * Holds the Game180 feature settings that are read from JSON through JsonMember keys. These cover
 * general delays, a per-key table of after-feature delays, anticipation weights, and nested blocks
 * for the tommy gun, sniper, necromancer and near-miss features. The tommy gun and sniper blocks
 * are defined in this file as plain property bags.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse.Json;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants
{
    public class Game180Constants : BaseSlotFeatureConfig
    {
        [JsonMember("UIModeUpdateDelay")]
        public int UIModeUpdateDelay { get; set; }
        
        /// <summary>
        /// The dictionary's string keys come straight from the JSON object, so lookups must use
        /// exactly the names written in the config.
        /// </summary>
        [JsonMember("customAfterFeatureDelay")]
        public Dictionary<string, int> CustomAfterFeatureDelay { get; set; }
        
        [JsonMember("singleIconStopDelay")]
        public int SingleIconStopDelay { get; set; }
        
        /// <summary>
        /// This is a public field rather than a property, but it is still bound through its
        /// JsonMember key.
        /// </summary>
        [JsonMember("additionalAnticipationDelay")]
        public List<int> AdditionalAnticipationDelay;

        [JsonMember("betweenFeaturesDelay")] 
        public int BetweenFeaturesDelay { get; set; }
        
        /// <summary>
        /// This is an integer weight added for persistent icons when anticipation is judged.
        /// </summary>
        [JsonMember("additionalWeightOfPersistentIconsForAnticipation")] 
        public int AdditionalWeightOfPersistentIconsForAnticipation { get; set; }

        [JsonMember("tommyGun")]
        public TommyGunConfig TommyGun { get; set; }
        
        [JsonMember("sniper")]
        public SniperConfig Sniper { get; set; }
        
        [JsonMember("necro")]
        public NecromancerConfig Necro { get; set; }
        
        [JsonMember("nearMiss")]
        public NearMissConfig NearMiss { get; set; }
    }

    public class TommyGunConfig
    {
        [JsonMember("multRevealDuration")]
        public int MultRevealDuration { get; set; }
        /// <summary>
        /// The maximum and minimum coefficients form a range for scaling the flight duration. They
        /// are floats, unlike the integer durations next to them.
        /// </summary>
        [JsonMember("maxFlightDurationCoefficient")]
        public float MaxFlightDurationCoefficient { get; set; }
        [JsonMember("minFlightDurationCoefficient")]
        public float MinFlightDurationCoefficient { get; set; }
    }
    
    public class SniperConfig
    {
        [JsonMember("beforeMachineAnimationDelay")]
        public int BeforeMachineAnimationDelay { get; set; }
        [JsonMember("updateDelay")]
        public int UpdateDelay { get; set; }
        /// <summary>
        /// The scale-up and scale-down steps each pair an integer duration with a float target
        /// scale, and the normalize step then has its own duration.
        /// </summary>
        [JsonMember("scaleUpDuration")]
        public int ScaleUpDuration { get; set; }
        [JsonMember("scaleUpValue")]
        public float ScaleUpValue { get; set; }
        [JsonMember("scaleDownDuration")]
        public int ScaleDownDuration { get; set; }
        [JsonMember("scaleDownValue")]
        public float ScaleDownValue { get; set; }
        [JsonMember("normalizeDuration")]
        public int NormalizeDuration { get; set; }
    }
}
