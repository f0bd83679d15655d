/*
 * Maps a tournament's setup from JSON: which machines it allows, join and size limits, the ranked
 * prize list and a separate prize under the looserPrize key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Tournament.Dto
{
    public class TournamentStateDto
    {
        [JsonProperty("allowedMachineIds")] public List<int?> AllowedMachineIds;
        [JsonProperty("campaignId")] public long? CampaignId;
        [JsonProperty("coinsPerCup")] public long? CoinsPerCup;
        [JsonProperty("configId")] public long? ConfigId;
        /// <summary>
        /// A string, unlike the numeric CampaignId and ConfigId, so compare it as text.
        /// </summary>
        [JsonProperty("id")] public string Id;
        [JsonProperty("looserPrize")] public TournamentPrizeDto LooserPrize;
        [JsonProperty("maxUsersTotal")] public int? MaxUsersTotal;
        [JsonProperty("minCupsToJoin")] public int? MinCupsToJoin;
        [JsonProperty("tournamentPrizes")] public List<TournamentPrizeDto> TournamentPrizes;
    }
}
