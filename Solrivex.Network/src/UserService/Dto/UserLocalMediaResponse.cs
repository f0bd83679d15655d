/*
 * Wraps the JSON "media" array as a list of UserLocalMediaDTO entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserLocalMediaResponse
	{
		[JsonProperty("media")]
		public List<UserLocalMediaDTO> Media;
	}
}
