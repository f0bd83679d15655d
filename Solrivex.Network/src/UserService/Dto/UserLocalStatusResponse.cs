using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.UserService.Dto
{
	/// <summary>
	/// Wraps the JSON "statuses" array as a list of UserLocalStatusDTO entries.
	/// </summary>
	public class UserLocalStatusResponse
	{
		[JsonProperty("statuses")]
		public List<UserLocalStatusDTO> Statuses;
	}
}
