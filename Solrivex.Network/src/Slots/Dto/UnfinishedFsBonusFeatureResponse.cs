/*
 * Wraps the JSON "unfinishedFsBonuses" array as a list of UnfinishedFsBonus objects.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Slots.Dto
{
	public class UnfinishedFsBonusFeatureResponse
	{
		[JsonProperty("unfinishedFsBonuses")]
		public List<UnfinishedFsBonus> UnfinishedFsBonuses;
	}
}
