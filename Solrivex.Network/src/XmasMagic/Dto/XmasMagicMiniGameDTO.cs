/*
 * Describes a mini game at a map and step index, with a type string and two reward lists, one
 * under rewards and one under wonRewards.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.XmasMagic.Dto
{
    public class XmasMagicMiniGameDTO
    {
        [JsonProperty("mapIndex")]
        public int? MapIndex;

        [JsonProperty("rewards")]
        public List<XmasMagicRewardDTO> Rewards;

        [JsonProperty("stepIndex")]
        public int? StepIndex;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("wonRewards")]
        public List<XmasMagicRewardDTO> WonRewards;
    }
}
