/*
 * Task reward response pairing challenge configuration with a reward result and a more-challenges
 * flag.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeTaskRewardResponse
    {
		[JsonProperty("challenge")]
		public ChallengeConfigDTO Challenge;
		[JsonProperty("hasMoreChallenges")]
		public bool? HasMoreChallenges;
		[JsonProperty("rewardResult")]
		public RewardResultDTO RewardResult;
	}
}
