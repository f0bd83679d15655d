/*
 * Campaign progress: the campaign type, a resource URL, a single reward and a reward list,
 * per-task progress, the time left and a winner count.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
  public class CRMCampaignProgressDTO
  {
    [JsonProperty(PropertyName = "campaignType")]
    public string CampaignType;

    [JsonProperty(PropertyName = "hrr")]
    public bool? Hrr;

    [JsonProperty(PropertyName = "resourceUrl")]
    public string ResourceUrl;

    /// <summary>
    /// Reward is one double, while Rewards is a list of UnstructuredRewardDTO; each binds
    /// independently, and either may be null.
    /// </summary>
    [JsonProperty(PropertyName = "reward")]
    public double? Reward;

    [JsonProperty(PropertyName = "rewards")]
    public List<UnstructuredRewardDTO> Rewards;

    [JsonProperty(PropertyName = "tasks")]
    public List<CRMCampaignTaskProgressDTO> Tasks;

    /// <summary>
    /// Stored as a raw long; no unit conversion happens here.
    /// </summary>
    [JsonProperty(PropertyName = "timeToEnd")]
    public long? TimeToEnd;

    [JsonProperty(PropertyName = "winnerCount")]
    public int? WinnerCount;
  }
}
