/*
 * Extends BaseRequest with nullable boardId and wordId. The empty constructor leaves both null, so
 * the caller must set them.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class RewardWordRequest : BaseRequest
    {
        [JsonProperty("boardId")]
        public int? BoardId;

        [JsonProperty("wordId")]
        public int? WordId;

        public RewardWordRequest()
        {
        }
    }
}
