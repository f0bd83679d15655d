/*
 * JSON models for the attribution server's reply. The top-level response holds the referrer, the
 * postback configuration and the media partner. It also has an optional payload whose short-link
 * details map to ShortLinkInfo.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Common.Attribution
{
    public class AttributionInfoResponse
    {
        [JsonProperty("referrer")]
        public string Referrer { get; set; }

        [JsonProperty("postback-type")]
        public string PostBackType { get; set; }

        [JsonProperty("postback-url")]
        public string PostBackUrl { get; set; }

        [JsonProperty("postback-events")]
        public List<string> PostBackEvents { get; set; }
        /// <summary>
        /// An absent list reads as empty, so membership checks return false instead of failing on
        /// null.
        /// </summary>
        public List<string> GetPostBackEvents() => PostBackEvents ?? new List<string>();

        [JsonProperty("media-partner")]
        public string MediaPartner { get; set; }

        [JsonProperty("should-postback-on-reinstall")]
        public bool? ShouldPostBackOnReinstall { get; set; }
        /// <summary>
        /// An absent value is treated as true.
        /// </summary>
        public bool GetShouldPostBackOnReinstall() => ShouldPostBackOnReinstall ?? true;

        [JsonProperty("attributionPayload")]
        public AttributionPayload AttributionPayload { get; set; }

        [JsonProperty("responseStatus")]
        public string ResponseStatus { get; set; }
        /// <summary>
        /// Valid only when the status is exactly "ok", the postback type is one of the two handled
        /// modes, and the postback URL is a well-formed absolute URI.
        /// </summary>
        public bool IsValid => ResponseStatus == "ok" && (PostBackType == "redirect" || PostBackType == "serverside") && Uri.IsWellFormedUriString(PostBackUrl, UriKind.Absolute);
    }

    public class ShortLinkInfo
    {
        [JsonProperty("media_source")]
        public string MediaSource { get; set; }

        [JsonProperty("campaign_name")]
        public string CampaignName { get; set; }

        [JsonProperty("media_partner")]
        public string MediaPartner { get; set; }
    }

    public class AttributionPayload
    {
        [JsonProperty("shortlink")]
        public ShortLinkInfo ShortLink { get; set; }
    }
}
