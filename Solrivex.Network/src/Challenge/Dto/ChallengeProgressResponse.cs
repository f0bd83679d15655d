/*
 * Response holding only the progress object under the challengeProgress key.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeProgressResponse
    {
		[JsonProperty("challengeProgress")]
		public ChallengeProgressDTO ChallengeProgress;
	}
}
