/*
 * Hourly bonus configuration: a collect period, optional start, end, id and segment, a promo
 * string, a multipliers list, and separate HourlyGameConfig objects for free and purchased games.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class HourlyBonusConfigDTO
    {
        /// <summary>
        /// Non-nullable long, so a missing key yields 0 rather than null, unlike Start and End.
        /// </summary>
        [JsonProperty("collectPeriod")]
        public long CollectPeriod;

        [JsonProperty("end")]
        public long? End;

        [JsonProperty("freeGameConfig")]
        public HourlyGameConfig FreeGameConfig;

        [JsonProperty("id")]
        public long? Id;

        [JsonProperty("multipliers")]
        public List<double> Multipliers;

        [JsonProperty("promo")]
        public string Promo;

        [JsonProperty("purchasedGameConfig")]
        public HourlyGameConfig PurchasedGameConfig;

        [JsonProperty("segmentId")]
        public int? SegmentId;

        [JsonProperty("start")]
        public long? Start;

    }

}
