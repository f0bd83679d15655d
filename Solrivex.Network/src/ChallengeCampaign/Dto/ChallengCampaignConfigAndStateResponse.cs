/*
 * Extends the campaign state response with the campaign's resource URL and its challenge list, so
 * one JSON object carries both the state and the configuration.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class ChallengCampaignConfigAndStateResponse : ChallengeCampaignStateResponse
	{
		[JsonProperty("resourceUrl")]
		public string ResourceUrl;

		[JsonProperty("challenges")]
		public List<CampaignsChallengeDTO> Challenges;
	}
}
