/*
 * Request body naming the social ids to ask for gifts, under askingSocialIds, together with a time
 * zone id.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class GiftAskRequest : BaseRequest
    {
        [JsonProperty("askingSocialIds")]
        public List<string> AskingSocialIds;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
