/*
 * Extends BaseRequest with one nullable JSON field, rank. The empty constructor leaves it null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class OpenBagRequest : BaseRequest
    {
        [JsonProperty("rank")]
        public int? Rank;

        public OpenBagRequest()
        {
        }
    }
}
