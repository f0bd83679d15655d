/*
 * Holds timing values for game-specific animation steps on top of the shared feature config. Each
 * value is an int bound by its JsonMember attribute to a JSON key of the same name, so the
 * settings are filled from config data rather than set in code.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Json;
using ReelEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191Constants : BaseSlotFeatureConfig
    {
        /// <summary>
        /// The attribute key, not the property name, is what the JSON data must contain, so
        /// renaming a property keeps it bound only while the key string stays unchanged.
        /// </summary>
        [JsonMember("ParticlesDelay")]
        public int ParticlesDelay { get; set; }
        

        [JsonMember("RespinTextDelay")]
        public int RespinTextDelay { get; set; }


        [JsonMember("RespinCollectionDelay")]
        public int RespinCollectionDelay { get; set; }
        

        [JsonMember("RandomWildDelay")]
        public int RandomWildDelay { get; set; }

        [JsonMember("ReduceRespinDelay")]
        public int ReduceRespinDelay { get; set; }

        [JsonMember("AddCreditsDelay")]
        public int AddCreditsDelay { get; set; }

        [JsonMember("CombineFlyDelay")]
        public int CombineFlyDelay { get; set; }

        [JsonMember("CollectCreditsDelay")]
        public int CollectCreditsDelay { get; set; }

        [JsonMember("AddRespinParticlesDelay")]
        public int AddRespinParticlesDelay { get; set; }

        [JsonMember("ReduceParticlesDelay")]
        public int ReduceParticlesDelay { get; set; }
        
        [JsonMember("CombineAnimationStopDelay")]
        public int CombineAnimationStopDelay { get; set; }
        
        [JsonMember("DropFlyDelay")]
        public int DropFlyDelay { get; set; }
        
        [JsonMember("CombineParticlesDelay")]
        public int CombineParticlesDelay { get; set; }
        
        [JsonMember("JackpotAnimDelay")]
        public int JackpotAnimDelay { get; set; }
        
        /// <summary>
        /// No unit is declared for these delays; the code that reads them decides how the numbers
        /// are interpreted.
        /// </summary>
        [JsonMember("HideDelay")]
        public int HideDelay { get; set; }
    }
}
