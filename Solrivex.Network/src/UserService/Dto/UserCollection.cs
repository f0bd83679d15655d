/*
 * Wraps a list of users under the items key.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserCollection
	{
		[JsonProperty("items")]
		public List<User> Items;
	}
}
