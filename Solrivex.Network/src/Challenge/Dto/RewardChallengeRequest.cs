/*
 * Reward request body carrying only an optional auto-start flag beyond BaseRequest.
 */
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Challenge.Dto
{
    public class RewardChallengeRequest : BaseRequest
    {
		[JsonProperty("autoStartChallenge")]
		public bool? AutoStartChallenge;
	}
}
