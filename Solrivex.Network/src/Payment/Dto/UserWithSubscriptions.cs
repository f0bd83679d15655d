/*
 * Pairs a User with the list of subscription strings the JSON gives for that user.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Network.Api.Payment.Dto
{
	public class UserWithSubscriptions
	{
		[JsonProperty("user")]
		public User User;

		[JsonProperty("subscriptions")]
		public List<string> Subscriptions;
	}
}
