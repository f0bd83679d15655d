/*
 * Reply holding the list of UnfinishedFsBonusDTO entries; the list is null if the key is absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class UnfinishedFsBonusFeatureResponse
{
	[JsonProperty("unfinishedFsBonuses")]
	public List<UnfinishedFsBonusDTO> UnfinishedFsBonuses;
}
}
