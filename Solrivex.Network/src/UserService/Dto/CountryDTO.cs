/*
 * Holds one country entry read from JSON: its code, its name and a nullable numeric id.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class CountryDTO
	{
		[JsonProperty("code")]
		public string Code;

		[JsonProperty("country")]
		public string Country;

		[JsonProperty("id")]
		public Int32? Id;
	}
}
