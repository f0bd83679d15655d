/*
 * One string key/value pair, used for params lists in gift, payment option and compensation
 * records.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class MapEntryStringValueDTO
{
	[JsonProperty("key")]
	public string Key;

	[JsonProperty("value")]
	public string Value;
}
}
