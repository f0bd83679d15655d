/*
 * A typed count pair; Count stays null when the key is absent or null.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class PackHLDTO
{
	[JsonProperty("count")]
	public double? Count;

	[JsonProperty("type")]
	public string Type;
}
}
