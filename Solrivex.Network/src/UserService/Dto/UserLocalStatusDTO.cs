/*
 * Pairs a nullable numeric status id with its status text, both read from JSON.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserLocalStatusDTO
	{
		[JsonProperty("id")]
		public Int32? Id;

		[JsonProperty("status")]
		public string Status;
	}
}
