/*
 * One wheel collectible: an optional amount and its currency type and params as strings, the same
 * shape as the piggy bank collectible.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class WheelOfWinsCollectibleDTO
{
	[JsonProperty("amount")]
	public double? Amount;

	[JsonProperty("currencyParams")]
	public string CurrencyParams;

	[JsonProperty("currencyType")]
	public string CurrencyType;
}
}
