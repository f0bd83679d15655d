/*
 * Holds the campaign configuration alone: the challenges, the resource URL and a nullable time to
 * end, which stays null when the server omits that key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class ChallengeCampaignConfigResponse
	{
		[JsonProperty("challenges")]
		public List<CampaignsChallengeDTO> Challenges;

		[JsonProperty("resourceUrl")]
		public string ResourceUrl;

		[JsonProperty("timeToEnd")]
		public long? TimeToEnd;
	}
}
