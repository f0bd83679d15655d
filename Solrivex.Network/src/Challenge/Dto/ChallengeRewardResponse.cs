/*
 * Reward response combining challenge configuration, a reward payload with updated user, a
 * more-challenges flag and a social token id.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class ChallengeRewardResponse
    {
		[JsonProperty("challenge")]
		public ChallengeConfigDTO Challenge;
		[JsonProperty("challengeReward")]
		public ChallengeRewardDTO ChallengeReward;
		[JsonProperty("hasMoreChallenges")]
		public bool? HasMoreChallenges;
		[JsonProperty("socialTokenId")]
		public string SocialTokenId;
	}
}
