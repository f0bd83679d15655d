/*
 * Full race snapshot for a campaign, with chip balances, daily free chips, grand prize, maps and
 * position, wormholes, piggy bank, payment option and timing.
 * FantasticRaceProgressResultWithStateDTO places it beside a progress result, which repeats chips,
 * mapIndex, mapProgress and roundFinished.
 */
using System.Collections.Generic;

using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Fanrace.Dto
{
    public class FantasticRaceStateDTO
    {
        [JsonProperty(PropertyName = "campaignId")]
        public long? CampaignId;

        /// <summary>
        /// Keyed by chip type string; an absent chips field leaves the dictionary null, not empty.
        /// </summary>
        [JsonProperty(PropertyName = "chips")]
        public Dictionary<string, int> Chips;

        [JsonProperty(PropertyName = "dailyFreeChipType")]
        public string DailyFreeChipType;

        [JsonProperty(PropertyName = "dailyFreeChips")]
        public int? DailyFreeChips;

        [JsonProperty(PropertyName = "grandPrize")]
        public double? GrandPrize;

        [JsonProperty(PropertyName = "headlineName")]
        public string HeadlineName;

        [JsonProperty(PropertyName = "headlinePiggyBankInfo")]
        public HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo;

        /// <summary>
        /// Nullable bool, so null means the flag was not sent, which is distinct from false.
        /// </summary>
        [JsonProperty(PropertyName = "isHighRollerRoom")]
        public bool? IsHighRollerRoom;

        [JsonProperty(PropertyName = "mapIndex")]
        public int? MapIndex;

        [JsonProperty(PropertyName = "mapProgress")]
        public double? MapProgress;

        [JsonProperty(PropertyName = "maps")]
        public List<FantasticRaceMapDTO> Maps;

        [JsonProperty(PropertyName = "paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty(PropertyName = "roundFinished")]
        public bool? RoundFinished;

        [JsonProperty(PropertyName = "timeToEnd")]
        public long? TimeToEnd;

        /// <summary>
        /// A nullable double kept apart from MapProgress; each stays null when the server omits it.
        /// </summary>
        [JsonProperty(PropertyName = "uncollectedProgress")]
        public double? UncollectedProgress;

        [JsonProperty(PropertyName = "wormHoles")]
        public List<WormHoleDTO> WormHoles;
    
    }
}
