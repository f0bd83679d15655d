/*
 * Request built on BaseRequest that carries the profile fields a user can send: avatar, birth
 * date, country, email, full name, gender, status and two flags. Every field is nullable, so any
 * field left unset stays null on the object.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserLocalProfileRequest : BaseRequest
	{
		[JsonProperty("avatarId")]
		public Int32? AvatarId;

		/// <summary>
		/// The birth date is sent as a plain string, and this class neither parses nor checks its
		/// format.
		/// </summary>
		[JsonProperty("birthDate")]
		public String BirthDate;

		[JsonProperty("celebrateWithFriends")]
		public Boolean? CelebrateWithFriends;

		/// <summary>
		/// The country is an integer here, the same type as CountryDTO.Id, not a string.
		/// </summary>
		[JsonProperty("country")]
		public Int32? Country;

		[JsonProperty("denyChangeName")]
		public Boolean? DenyChangeName;

		[JsonProperty("email")]
		public String Email;

		[JsonProperty("fullName")]
		public String FullName;

		[JsonProperty("gender")]
		public String Gender;

		/// <summary>
		/// The status is an integer, the same type as UserLocalStatusDTO.Id and
		/// UserStatusRequest.Status.
		/// </summary>
		[JsonProperty("status")]
		public Int32? Status;
	}
}
