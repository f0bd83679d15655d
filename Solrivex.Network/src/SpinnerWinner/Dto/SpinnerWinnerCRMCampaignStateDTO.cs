/*
 * Maps one CRM campaign state from JSON onto public fields through Newtonsoft attributes,
 * including tasks, completion rewards and the updated user. Nullable value fields stay null when a
 * key is absent.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.SpinnerWinner.Dto
{
    public class SpinnerWinnerCRMCampaignStateDTO
    {
        [JsonProperty("campaignType")] public string CampaignType;
        /// <summary>
        /// Values are typed object, so Newtonsoft fills them with primitives such as long, double
        /// or string, or with JObject and JArray for nested JSON.
        /// </summary>
        [JsonProperty("coins")] public Dictionary<string, object> Coins;
        [JsonProperty("giftToken")] public string GiftToken;
        [JsonProperty("inboxResource")] public string InboxResource;
        [JsonProperty("isAlreadyRewarded")] public bool? IsAlreadyRewarded;
        [JsonProperty("qb")] public double? Qb;
        [JsonProperty("resourceUrl")] public string ResourceUrl;
        [JsonProperty("rewardsForCompletedCampaign")] public List<SpinnerWinnerRewardItemDTO> RewardsForCompletedCampaign;
        [JsonProperty("tasks")] public List<CRMCampaignTaskStateResponse> Tasks;
        [JsonProperty("timeToEnd")] public long? TimeToEnd;
        [JsonProperty("totalQualifyBet")] public double? TotalQualifyBet;
        [JsonProperty("updatedUser")] public UpdatedUserDTO UpdatedUser;
    }
}
