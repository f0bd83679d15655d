/*
 * One media entry read from JSON with id, media id, name, location and a VIP flag; the id and the
 * flag are nullable, so missing keys leave them null.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserLocalMediaDTO
	{
		[JsonProperty("id")]
		public Int32? Id;

		[JsonProperty("location")]
		public string Location;

		[JsonProperty("mediaId")]
		public String MediaId;

		[JsonProperty("name")]
		public string Name;

		[JsonProperty("vip")]
		public Boolean? Vip;
	}
}
