/*
 * Wraps the JSON "countries" array as a list of CountryDTO entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class CountryResponse
	{
		[JsonProperty("countries")]
		public List<CountryDTO> Countries;
	}
}
