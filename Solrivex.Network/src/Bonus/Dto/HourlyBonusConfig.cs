/*
 * Configuration of an hourly bonus. It holds an optional start and end, a segment, promo and type
 * strings, a collect period, multipliers, and separate game settings for free and purchased play.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Bonus.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusConfig
    {
        [JsonProperty(PropertyName = "end")]
        public long? End;
        [JsonProperty(PropertyName = "segmentId")]
        public int? SegmentId;

        [JsonProperty(PropertyName = "start")]
        public long? Start;
        [JsonProperty(PropertyName = "freeGameConfig")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyGameConfig FreeGameConfig;

        [JsonProperty(PropertyName = "purchasedGameConfig")]
        public Solrivex.Network.Api.Bonus.Dto.HourlyGameConfig PurchasedGameConfig;
        /// <summary>
        /// Unlike the nullable fields around it, a missing collectPeriod becomes 0 and a JSON null
        /// throws.
        /// </summary>
        [JsonProperty(PropertyName = "collectPeriod")]
        public long CollectPeriod;
        /// <summary>
        /// Elements are non-nullable doubles, so a null entry in the array fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "multipliers")]
        public List<double> Multipliers;
        [JsonProperty(PropertyName = "promo")]
        public string Promo;
        [JsonProperty(PropertyName = "type")]
        public string Type;
        [JsonProperty(PropertyName = "id")]
        public long? Id;
    }
}
