/*
 * Describes one challenge task with its progress counters, skip condition and string parameters.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class TaskConfig 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("description")]
        public string Description;

        [Newtonsoft.Json.JsonPropertyAttribute("type")]
        public string Type;

        [Newtonsoft.Json.JsonPropertyAttribute("skipCondition")]
        public ChallengeTaskSkipCondition SkipCondition;

        /// <summary>
        /// CurrentNumber, TotalNumber and Id are plain long, so missing keys give 0 and a JSON null
        /// throws during deserialization; the other value fields are nullable.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("currentNumber")]
        public long CurrentNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("resourceLocation")]
        public string ResourceLocation;

        /// <summary>
        /// Params is a list of key and value pairs rather than a dictionary, so duplicate keys
        /// survive deserialization in their JSON order.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("params")]
        public List<KeyValueActionParam_String> Params;

        [Newtonsoft.Json.JsonPropertyAttribute("totalNumber")]
        public long TotalNumber;

        [Newtonsoft.Json.JsonPropertyAttribute("rewarded")]
        public bool? Rewarded;

        [Newtonsoft.Json.JsonPropertyAttribute("reward")]
        public double? Reward;

        [Newtonsoft.Json.JsonPropertyAttribute("shortDescription")]
        public string ShortDescription;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long Id;
    }
}
