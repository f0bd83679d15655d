/*
 * Request body carrying a gift type string, the receiver social ids and a time zone id, each under
 * its own JSON key.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class GiftSendRequest : BaseRequest
    {
        [JsonProperty("receiverSocialIds")]
        public List<string> ReceiverSocialIds;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

        [JsonProperty("type")]
        public string Type;
    }
}
