/*
 * Install attribution parameters, all strings, sent in AuthorizeRequest, AuthorizeByKeyRequest and
 * TrackInstallationRequest.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class InstallationParams
    {
        /// <summary>
        /// Several values come paired with an Id counterpart, such as AdGroup/AdGroupId,
        /// Adset/AdsetId and Campaign/CampaignId, and each half is set separately.
        /// </summary>
        [JsonProperty("adGroup")]
        public string AdGroup;

        [JsonProperty("adGroupId")]
        public string AdGroupId;

        [JsonProperty("adId")]
        public string AdId;

        /// <summary>
        /// Uses the same JSON name as in AuxAttributionInfo, but the two classes are filled
        /// independently.
        /// </summary>
        [JsonProperty("adProviderUniqueDeviceId")]
        public string AdProviderUniqueDeviceId;

        [JsonProperty("adset")]
        public string Adset;

        [JsonProperty("adsetId")]
        public string AdsetId;

        [JsonProperty("afSiteId")]
        public string AfSiteId;

        [JsonProperty("afStatus")]
        public string AfStatus;

        /// <summary>
        /// AfSub1 to AfSub5 are five fixed slots, each with its own JSON name, so adding a sixth
        /// needs a new field here.
        /// </summary>
        [JsonProperty("afSub1")]
        public string AfSub1;

        [JsonProperty("afSub2")]
        public string AfSub2;

        [JsonProperty("afSub3")]
        public string AfSub3;

        [JsonProperty("afSub4")]
        public string AfSub4;

        [JsonProperty("afSub5")]
        public string AfSub5;

        [JsonProperty("agency")]
        public string Agency;

        [JsonProperty("campaign")]
        public string Campaign;

        [JsonProperty("campaignId")]
        public string CampaignId;

        [JsonProperty("clickId")]
        public string ClickId;

        [JsonProperty("mediaSource")]
        public string MediaSource;

        [JsonProperty("tracker")]
        public string Tracker;
    }
}
