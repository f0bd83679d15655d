/*
 * Collect request whose gifts carry parametrized ids, as id and params string pairs grouped by
 * type, plus a time zone id.
 */
namespace Solrivex.Network.Api.Gift.Dto
{
    using System.Collections.Generic;
    using Solrivex.Network.Api.Common.Dto;
    using Newtonsoft.Json;

    public class CollectParametrizedGiftRequest : BaseRequest
    {
        [JsonProperty("gifts")]
        public List<ParametrizedGift> Gifts;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
