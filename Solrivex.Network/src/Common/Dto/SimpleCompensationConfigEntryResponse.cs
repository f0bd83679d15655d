/*
 * One compensation config entry: an optional value, a currency type with raw string params, and an
 * optional flag for applying a multiplier.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class SimpleCompensationConfigEntryResponse
{
	[JsonProperty("compensationValue")]
	public double? CompensationValue;

	[JsonProperty("currencyParams")]
	public string CurrencyParams;

	[JsonProperty("currencyType")]
	public string CurrencyType;

	[JsonProperty("useMultiplier")]
	public bool? UseMultiplier;
}
}
