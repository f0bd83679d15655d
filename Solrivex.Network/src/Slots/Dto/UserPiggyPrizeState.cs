/*
 * Holds a user's piggy prizes: a bag of piggies, one unresolved piggy, the piggy being opened, and
 * the user id.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
	using System.Collections.Generic;
	using Newtonsoft.Json;
	
	public class UserPiggyPrizeState
	{
		[JsonProperty("bag")]
		public List<Piggy> Bag;
		[JsonProperty("unresolved")]
		public Piggy Unresolved;
		[JsonProperty("openingPiggy")]
		public OpeningPiggy OpeningPiggy;
		[JsonProperty("userId")]
		public long? UserId;
	}
}
