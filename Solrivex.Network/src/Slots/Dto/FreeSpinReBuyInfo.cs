/*
 * Gives a free-spin re-buy offer as a spin count plus the payment option used to buy it.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using Newtonsoft.Json;
	
	public class FreeSpinReBuyInfo
	{
		[JsonProperty("spinCount")]
		public int? SpinCount;
		[JsonProperty("paymentOption")]
		public PaymentOption PaymentOption;
	}
}
