/*
 * Level gift record that Newtonsoft.Json maps field by field to the JSON keys named in each
 * attribute.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.Common.Dto
{
public class LevelMapGiftDTO
{
	/// <summary>
	/// Non-nullable, so a missing key leaves 0, and an explicit null fails deserialization under
	/// default settings.
	/// </summary>
	[JsonProperty("coinsPrize")]
	public double CoinsPrize;

	[JsonProperty("currency")]
	public string Currency;

	[JsonProperty("feature")]
	public string Feature;

	[JsonProperty("level")]
	public int Level;

	[JsonProperty("machines")]
	public List<string> Machines;

	[JsonProperty("params")]
	public List<MapEntryStringValueDTO> Params;

	[JsonProperty("type")]
	public string Type;
}
}
