/*
 * Extends BaseRequest with one nullable JSON field, boardId. The empty constructor leaves it null.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Words.Dto

{
    public class RewardBoardRequest : BaseRequest
    {
        [JsonProperty("boardId")]
        public int? BoardId;

        public RewardBoardRequest()
        {
        }
    }
}
