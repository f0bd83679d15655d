/*
 * Result of a task reward: the reward payload, a social token id and a challenge state.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class RewardResultDTO
    {
		[JsonProperty("reward")]
		public ChallengeRewardDTO Reward;
		[JsonProperty("socialTokenId")]
		public string SocialTokenId;
		[JsonProperty("state")]
		public ChallengeStateDTO State;
	}
}
