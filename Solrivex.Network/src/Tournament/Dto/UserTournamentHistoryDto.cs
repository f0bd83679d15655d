using Newtonsoft.Json;

namespace Solrivex.Network.Api.Tournament.Dto
{
    /// <summary>
    /// Maps one user's tournament history entry from JSON: the prize record, whether it was
    /// rewarded and whether collection uses a popup.
    /// </summary>
    public class UserTournamentHistoryDto
    {
        [JsonProperty("campaignId")] public long? CampaignId;
        [JsonProperty("collectRewardWithPopup")] public bool? CollectRewardWithPopup;
        [JsonProperty("configId")] public long? ConfigId;
        [JsonProperty("id")] public string Id;
        [JsonProperty("prize")] public TournamentPrizeDto Prize;
        [JsonProperty("rewarded")] public bool? Rewarded;
        [JsonProperty("userId")] public long? UserId;
    }
}
