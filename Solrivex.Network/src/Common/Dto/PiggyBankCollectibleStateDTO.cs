/*
 * One collectible inside a piggy bank state: an optional amount plus its currency type and
 * currency params as raw strings.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class PiggyBankCollectibleStateDTO
{
	[JsonProperty("amount")]
	public double? Amount;

	[JsonProperty("currencyParams")]
	public string CurrencyParams;

	[JsonProperty("currencyType")]
	public string CurrencyType;
}
}
