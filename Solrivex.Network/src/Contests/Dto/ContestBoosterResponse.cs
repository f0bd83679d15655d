using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    /// <summary>
    ///  Response object for collect and leave requests
    /// </summary>
    public class ContestBoosterResponse
    {
        /// <summary>
        ///  Current system time as epoch millis
        /// </summary>
        [JsonProperty(PropertyName = "nowTs")]
        public System.Nullable<long> NowTs { get; set; }

        /// <summary>
        ///  The current state of the booster (end of current booster)
        /// </summary>
        [JsonProperty(PropertyName = "boosterEndTs")]
        public System.Nullable<long> BoosterEndTs { get; set; }

        /// <summary>
        ///  Available booster count for the user
        /// </summary>
        [JsonProperty(PropertyName = "boostersCount")]
        public System.Nullable<int> BoostersCount { get; set; }

        /// <summary>
        ///  The last timestamp in epoch in milliseconds when the free booster was collected
        /// </summary>
        [JsonProperty(PropertyName = "lastFreeCollectTs")]
        public System.Nullable<long> LastFreeCollectTs { get; set; }

        /// <summary>
        ///  Estimated timestamp in epoch in milliseconds when the free booster can be collected
        /// </summary>
        [JsonProperty(PropertyName = "nextFreeCollectTs")]
        public System.Nullable<long> NextFreeCollectTs { get; set; }

        /// <summary>
        ///  Milliseconds left until the free booster can be collected
        /// </summary>
        [JsonProperty(PropertyName = "msToFreeCollect")]
        public System.Nullable<long> MsToFreeCollect { get; set; }

        /// <summary>
        ///  Millis left until the booster end
        /// </summary>
        [JsonProperty(PropertyName = "msToBoosterEnd")]
        public System.Nullable<long> MsToBoosterEnd { get; set; }

        /// <summary>
        ///  Booster multiplier
        /// </summary>
        [JsonProperty(PropertyName = "multiplier")]
        public System.Nullable<int> Multiplier { get; set; }

        /// <summary>
        ///  The current state of the booster (start of current booster)
        /// </summary>
        [JsonProperty(PropertyName = "boosterStartTs")]
        public System.Nullable<long> BoosterStartTs { get; set; }
    }
}
