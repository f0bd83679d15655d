/*
 * Holds the spin royal state that GetCurrentState returns and that collected-reward replies embed.
 * Every value field is nullable, so an omitted JSON key reads as null rather than zero or false.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Spinroyal.Dto
{
    public class SpinRoyalDto
    {
        /// <summary>
        /// Elements are nullable, so a null inside the JSON array deserializes to a null entry.
        /// </summary>
        [JsonProperty("allowedMachineIds")] public List<int?> AllowedMachineIds;
        [JsonProperty("campaignId")] public long? CampaignId;
        [JsonProperty("canStartNextCycle")] public bool? CanStartNextCycle;
        [JsonProperty("configId")] public long? ConfigId;
        [JsonProperty("cycle")] public int? Cycle;
        [JsonProperty("progress")] public double? Progress;
        [JsonProperty("qb")] public double? Qb;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
        [JsonProperty("totalGoal")] public double? TotalGoal;
        [JsonProperty("totalPrize")] public double? TotalPrize;
        [JsonProperty("totalQualifyBet")] public double? TotalQualifyBet;
    }
}
