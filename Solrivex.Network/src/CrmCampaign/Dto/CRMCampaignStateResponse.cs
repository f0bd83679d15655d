/*
 * Holds a CRM campaign state, filled by Newtonsoft.Json from the keys named in each JsonProperty
 * attribute. Every value-type field is nullable, so a key the server leaves out reads as null
 * instead of zero or false.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CrmCampaign.Dto
{
    public class CRMCampaignStateResponse
    {
        [JsonProperty("campaignType")]
        public string CampaignType;

        [JsonProperty("hrr")]
        public bool? Hrr;

        [JsonProperty("inboxResource")]
        public string InboxResource;

        [JsonProperty("playMachines")]
        public List<string> PlayMachines;

        [JsonProperty("qb")]
        public double? Qb;

        [JsonProperty("resourceUrl")]
        public string ResourceUrl;

        [JsonProperty("reward")]
        public double? Reward;

        /// <summary>
        /// Each entry is a CRMCampaignTaskStateResponse, and the list is null when the key is
        /// absent.
        /// </summary>
        [JsonProperty("tasks")]
        public List<CRMCampaignTaskStateResponse> Tasks;

        [JsonProperty("timeToEnd")]
        public long? TimeToEnd;

        [JsonProperty("totalQualifyBet")]
        public double? TotalQualifyBet;

        [JsonProperty("winnerCount")]
        public int? WinnerCount;
    }
}
