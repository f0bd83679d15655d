/*
 * Response wrapping one challenge configuration and a nullable flag for whether more challenges
 * exist.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeConfigResponse
    {
		[JsonProperty("challenge")]
		public ChallengeConfigDTO Challenge;
		[JsonProperty("hasMoreChallenges")]
		public bool? HasMoreChallenges;
	}
}
