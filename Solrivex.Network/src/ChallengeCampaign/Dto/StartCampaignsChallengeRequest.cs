/*
 * Request body that adds a challenge type string to the fields inherited from BaseRequest.
 */
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class StartCampaignsChallengeRequest : BaseRequest
	{
		[JsonProperty("challengeType")]
		public string ChallengeType;
	}
}
