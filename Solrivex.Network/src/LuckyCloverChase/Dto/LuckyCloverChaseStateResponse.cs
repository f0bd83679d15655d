/*
 * Base for the round-reward and config-and-state responses, adding its own fields to
 * ChallengeCampaignProgressDTO. Every field is nullable or a reference, so a missing JSON key
 * leaves it null rather than false or zero, and readers must handle null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.LuckyCloverChase.Dto
{
    public class LuckyCloverChaseStateResponse : ChallengeCampaignProgressDTO
    {
        [JsonProperty("active")]
        public Boolean? Active;

        [JsonProperty("giftToken")]
        public String GiftToken;

        [JsonProperty("qb")]
        public Double? Qb;

        [JsonProperty("rewarded")]
        public Boolean? Rewarded;

        [JsonProperty("totalQualifyBet")]
        public Double? TotalQualifyBet;

        [JsonProperty("wonByRound")]
        public List<Double> WonByRound;
    }
}
