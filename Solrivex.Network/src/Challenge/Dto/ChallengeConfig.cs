/*
 * Describes a challenge and its task list as exchanged through Newtonsoft.Json. Most value fields
 * are nullable and read as null when their key is absent; Rewarded is the exception.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeConfig 
    {
        /// <summary>
        /// SkipsAllowed, SkipsAvailable and SkipsUsed are three independent keys; this class keeps
        /// no relation between them.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("skipsAllowed")]
        public int? SkipsAllowed;

        /// <summary>
        /// Tasks is null, not empty, when the key is missing; TotalTaskCount arrives as its own key
        /// and is not derived from Tasks.Count here.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("tasks")]
        public List<TaskConfig> Tasks;

        [Newtonsoft.Json.JsonPropertyAttribute("totalTaskCount")]
        public int? TotalTaskCount;

        [Newtonsoft.Json.JsonPropertyAttribute("description")]
        public string Description;

        [Newtonsoft.Json.JsonPropertyAttribute("timeToEnd")]
        public long? TimeToEnd;

        [Newtonsoft.Json.JsonPropertyAttribute("resourceType")]
        public string ResourceType;

        [Newtonsoft.Json.JsonPropertyAttribute("skipsAvailable")]
        public int? SkipsAvailable;

        [Newtonsoft.Json.JsonPropertyAttribute("resourceLocation")]
        public string ResourceLocation;

        [Newtonsoft.Json.JsonPropertyAttribute("startTime")]
        public long? StartTime;

        [Newtonsoft.Json.JsonPropertyAttribute("multiplier")]
        public double? Multiplier;

        [Newtonsoft.Json.JsonPropertyAttribute("skipsUsed")]
        public int? SkipsUsed;

        /// <summary>
        /// Plain bool: a missing key yields false, and a JSON null for it makes Newtonsoft.Json
        /// throw during deserialization.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("rewarded")]
        public bool Rewarded;

        [Newtonsoft.Json.JsonPropertyAttribute("reward")]
        public double? Reward;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public int? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name;
    }
}
