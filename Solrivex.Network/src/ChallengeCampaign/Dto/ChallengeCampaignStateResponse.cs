/*
 * Adds a nullable rewarded flag and a list of per-round wins to the inherited campaign progress
 * fields, and other campaign responses derive from it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.ChallengeCampaign.Dto
{
	public class ChallengeCampaignStateResponse : ChallengeCampaignProgress
	{
		[JsonProperty("rewarded")]
		public bool? Rewarded;

		[JsonProperty("wonByRound")]
		public List<double> WonByRound;
	}
}
