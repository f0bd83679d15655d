/*
 * Full Plinko state returned by PlinkoApiService.GetCurrentState and nested inside
 * PlinkoRewardRoundDTO. It combines the bucket list, the shared progress block, per-round won
 * entries, and payment and compensation objects from the common DTOs. Every scalar is nullable,
 * and every list or object stays null when its key is absent, so each reader must null-check
 * before use.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Plinko.Dto
{
    public class PlinkoStateDTO
    {
        [JsonProperty("availableMachines")]
        public List<string> AvailableMachines;

        [JsonProperty("buckets")]
        public List<PlinkoBucketStateDTO> Buckets;

        [JsonProperty("currentCycle")]
        public int? CurrentCycle;

        [JsonProperty("currentRound")]
        public int? CurrentRound;

        [JsonProperty("isHighRollerRoom")]
        public bool? IsHighRollerRoom;

        [JsonProperty("paymentOptionWrapper")]
        public SourceAwarePaymentOptionWrapperDTO PaymentOptionWrapper;

        [JsonProperty("progress")]
        public PlinkoProgressStateDTO Progress;

        [JsonProperty("resourceUrl")]
        public string ResourceUrl;

        [JsonProperty("rewardCompensation")]
        public CompensationDTO RewardCompensation;

        [JsonProperty("roundPrize")]
        public double? RoundPrize;

        [JsonProperty("timeToCampaignEnd")]
        public long? TimeToCampaignEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("userId")]
        public long? UserId;

        /// <summary>
        /// Each entry is a PlinkoWonStateDTO pairing a goal with a prize.
        /// </summary>
        [JsonProperty("wonByRound")]
        public List<PlinkoWonStateDTO> WonByRound;
    }
}
