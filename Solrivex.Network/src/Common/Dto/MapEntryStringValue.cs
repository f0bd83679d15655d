/*
 * One string key/value pair; same JSON shape as MapEntryStringValueDTO, but MissionDTO uses this
 * type.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class MapEntryStringValue
{
	[JsonProperty("key")]
	public string Key;

	[JsonProperty("value")]
	public string Value;
}
}
