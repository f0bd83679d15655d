/*
 * Wraps a JSON "items" array as a list of UserDTO records.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UsersDto
	{
		[JsonProperty("items")]
		public List<UserDTO> Items;
	}
}
