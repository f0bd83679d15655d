/*
 * Holds a resolution string and its background image string for a personal offer.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class PersonalOfferImage
	{
		[JsonProperty("resolution")]
		public string Resolution;

		[JsonProperty("backgroundImage")]
		public string BackgroundImage;
	}
}
