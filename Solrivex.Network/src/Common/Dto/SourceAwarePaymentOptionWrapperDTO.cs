/*
 * Pairs a full payment option with a string naming its source.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Common.Dto
{
public class SourceAwarePaymentOptionWrapperDTO
{
	[JsonProperty("paymentOption")]
	public PaymentOptionDTO PaymentOption;

	[JsonProperty("source")]
	public string Source;
}
}
