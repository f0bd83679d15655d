/*
 * Request body that adds only a contest id to what BaseRequest supplies.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Contests.Dto
{
    public class ContestIdRequest : BaseRequest
    {
        [JsonProperty("contestId")]
        public long? ContestId;
    }
}
