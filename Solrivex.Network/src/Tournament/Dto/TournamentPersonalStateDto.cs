/*
 * Maps a user's personal tournament state from JSON, with cup balances, goals and the list of
 * personal rounds. Cup counts and goals are long, while the prize multiplier and total prize are
 * double, the only fields here that can carry fractions.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentPersonalStateDto
    {
        [JsonProperty("balanceCups")] public long? BalanceCups;
        [JsonProperty("campaignId")] public long? CampaignId;
        [JsonProperty("canStartNewCycle")] public bool? CanStartNewCycle;
        [JsonProperty("coinsPerCup")] public long? CoinsPerCup;
        [JsonProperty("configId")] public long? ConfigId;
        [JsonProperty("cycle")] public int? Cycle;
        [JsonProperty("lastCollectedBalanceCups")] public long? LastCollectedBalanceCups;
        /// <summary>
        /// Stays null, not empty, when the JSON omits the key or sends null, so check it before
        /// iterating.
        /// </summary>
        [JsonProperty("personalRounds")] public List<TournamentPersonalRoundDto> PersonalRounds;
        [JsonProperty("prizeMultiplier")] public double? PrizeMultiplier;
        [JsonProperty("sumPrevGoal")] public long? SumPrevGoal;
        [JsonProperty("totalGoal")] public long? TotalGoal;
        [JsonProperty("totalPrize")] public double? TotalPrize;
        [JsonProperty("tournamentConfigId")] public long? TournamentConfigId;
    }
}
