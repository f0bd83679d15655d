/*
 * Holds the image strings for one resolution, a selector image and a background image, all
 * optional in JSON.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PaymentPageImage
	{
		[JsonProperty("resolution")]
		public string Resolution;

		[JsonProperty("selectorImage")]
		public string SelectorImage;

		[JsonProperty("backgroundImage")]
		public string BackgroundImage;
	}
}
