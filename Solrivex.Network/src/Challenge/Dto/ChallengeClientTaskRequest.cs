/*
 * Request body that names one challenge task by id, plus an optional count.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeClientTaskRequest : BaseRequest
    {
		[JsonProperty("count")]
		public int? Count;
		[JsonProperty("taskId")]
		public long TaskId;
	}
}
