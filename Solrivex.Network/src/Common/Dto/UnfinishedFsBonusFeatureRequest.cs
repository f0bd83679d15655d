/*
 * Request listing machine ids as nullable longs together with a session string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class UnfinishedFsBonusFeatureRequest
{
	[JsonProperty("machineIds")]
	public List<long?> MachineIds;

	[JsonProperty("session")]
	public string Session;
}
}
