/*
 * Holds paired send and collect counters, limits, cool-down values and cool-down flags, all read
 * from JSON.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CoinsGiftInfoDTO
    {
        /// <summary>
        /// Every field is nullable, so a key missing from the JSON leaves it null rather than zero
        /// or false, and callers must check HasValue.
        /// </summary>
        [JsonProperty("collectCoolDown")]
        public long? CollectCoolDown;

        [JsonProperty("collectCoolDownEnabled")]
        public bool? CollectCoolDownEnabled;

        [JsonProperty("currentCollectCount")]
        public int? CurrentCollectCount;

        [JsonProperty("currentSendCount")]
        public int? CurrentSendCount;

        [JsonProperty("maxCollectCount")]
        public int? MaxCollectCount;

        [JsonProperty("maxSendCount")]
        public int? MaxSendCount;

        [JsonProperty("sendCoolDown")]
        public long? SendCoolDown;

        [JsonProperty("sendCoolDownEnabled")]
        public bool? SendCoolDownEnabled;
    }
}
