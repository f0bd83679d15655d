/*
 * Auxiliary attribution data, sent in AuthorizeRequest, AuthorizeByKeyRequest and
 * TrackAuxAttributionRequest.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Authorization.Dto
{
    public class AuxAttributionInfo
    {
        [JsonProperty("adProviderUniqueDeviceId")]
        public string AdProviderUniqueDeviceId;

        /// <summary>
        /// The JSON names ad_id and adset_id use snake_case, unlike the camelCase used elsewhere,
        /// and the field names mirror them.
        /// </summary>
        [JsonProperty("ad_id")]
        public string Ad_id;

        [JsonProperty("adset_id")]
        public string Adset_id;

        [JsonProperty("affiliateId")]
        public string AffiliateId;

        [JsonProperty("campaignId")]
        public string CampaignId;

        /// <summary>
        /// A list of key/value pairs rather than a dictionary, so order is kept and duplicate keys
        /// are allowed.
        /// </summary>
        [JsonProperty("parameters")]
        public List<Pair> Parameters;

        [JsonProperty("requestIds")]
        public List<string> RequestIds;

        [JsonProperty("trackerId")]
        public string TrackerId;
    }
}
