/*
 * Pairs a name string with one PersonalOffer read from JSON.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class NamedPersonalOffers
	{
		[JsonProperty("name")]
		public string Name;

		[JsonProperty("personalOffer")]
		public PersonalOffer PersonalOffer;
	}
}
