/*
 * Request payload extending BaseRequest with a start round, a time zone identifier and a type
 * string, each left null unless set.
 */
using System;
using Newtonsoft.Json;

using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Bonus.Dto
{
    public class BaseBonusRequest : BaseRequest
    {
        [JsonProperty("startRound")]
        public int? StartRound;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;

        [JsonProperty("type")]
        public string Type;

    }

}
