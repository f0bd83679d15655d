/*
 * Holds one minigame's settings as Newtonsoft.Json binds them, each public field mapped to the key
 * named in its attribute. Every value-typed field is nullable, so a key left out of the payload
 * reads back as null rather than zero.
 */
using System;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class MinigameConfig 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("end")]
        public long? End;

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("rewardCurrency")]
        public string RewardCurrency;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("start")]
        public long? Start;

        /// <summary>
        /// Conditions and Options are nested objects and stay null when their keys are missing.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("conditions")]
        public MinigamePlayConditions Conditions;

        [Newtonsoft.Json.JsonPropertyAttribute("options")]
        public MinigameOptionsConfig Options;

        [Newtonsoft.Json.JsonPropertyAttribute("segmentId")]
        public int? SegmentId;
    }
}
