/*
 * Core payment option fields that PaymentOptionDTO inherits, so both types share the same id,
 * type, price and provider product keys.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class PaymentOptionBase
{
	[JsonProperty("id")]
	public int Id;

	[JsonProperty("type")]
	public string Type;
	
	[JsonProperty("price")]
	public double Price;

	[JsonProperty("providerProductId")]
	public string ProviderProductId;
}
}
