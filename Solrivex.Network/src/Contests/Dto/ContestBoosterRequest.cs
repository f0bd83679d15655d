/*
 * Request body naming a contest and a time zone id, added on top of whatever BaseRequest supplies.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class ContestBoosterRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;

        [JsonProperty("timeZoneId")]
        public string TimeZoneId;
    }
}
