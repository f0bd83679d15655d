/*
 * Describes a campaign with a time span, a disabled flag and mode, and its elements; all scalars
 * are nullable, so absent keys come back as null.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api.CampaignApi.Dto
{
    public class Campaign 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("toTs")]
        public long? ToTs;

        [Newtonsoft.Json.JsonPropertyAttribute("disabledMode")]
        public string DisabledMode;

        [Newtonsoft.Json.JsonPropertyAttribute("fromTs")]
        public long? FromTs;

        [Newtonsoft.Json.JsonPropertyAttribute("disabled")]
        public bool? Disabled;

        /// <summary>
        /// Elements keep the JSON array order; each also has its own Order value, which this class
        /// does not sort by.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("campaignElements")]
        public List<CampaignElement> CampaignElements;

        [Newtonsoft.Json.JsonPropertyAttribute("id")]
        public long? Id;

        [Newtonsoft.Json.JsonPropertyAttribute("name")]
        public string Name;
    }
}
