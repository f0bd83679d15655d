/*
 * Holds an optional count and rank, both int.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class WordsBagDTO
{
	[JsonProperty("count")]
	public int? Count;

	[JsonProperty("rank")]
	public int? Rank;
}
}
