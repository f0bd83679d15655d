/*
 * Maps a challenge entry from JSON: an optional prize, a challenge type string and a compensation,
 * each bound to its camelCase key.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class CampaignsChallengeDTO
	{
		[JsonProperty("challengePrize")]
		public double? ChallengePrize;
		
		[JsonProperty("challengeType")]
		public string ChallengeType;
		
		[JsonProperty("rewardCompensation")]
		public CompensationDTO RewardCompensation;
	}
}
