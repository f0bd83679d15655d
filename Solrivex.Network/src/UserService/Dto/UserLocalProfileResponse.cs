/*
 * Holds a user's profile as read from JSON: the same editable fields the profile request sends,
 * plus the record wins, the last played machine, the display name and flags that show what may be
 * edited. Every member is either nullable or a reference type, so any key missing from the payload
 * leaves its field null.
 */
using System;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.UserService.Dto
{
	public class UserLocalProfileResponse
	{
		[JsonProperty("allowedCelebrateWithFriends")]
		public Boolean? AllowedCelebrateWithFriends;

		[JsonProperty("avatarId")]
		public Int32? AvatarId;

		/// <summary>
		/// Each biggest-win amount is a Double paired with an Int64 id for the contest or machine
		/// it came from.
		/// </summary>
		[JsonProperty("biggestContestId")]
		public Int64? BiggestContestId;

		[JsonProperty("biggestContestWin")]
		public Double? BiggestContestWin;

		[JsonProperty("biggestHighRollerContestId")]
		public Int64? BiggestHighRollerContestId;

		[JsonProperty("biggestHighRollerContestWin")]
		public Double? BiggestHighRollerContestWin;

		/// <summary>
		/// The jackpot type is a free string; this class defines no fixed set of values for it.
		/// </summary>
		[JsonProperty("biggestJackpotType")]
		public String BiggestJackpotType;

		[JsonProperty("biggestJackpotWin")]
		public Double? BiggestJackpotWin;

		[JsonProperty("biggestJackpotWinMachineId")]
		public Int64? BiggestJackpotWinMachineId;

		[JsonProperty("biggestWin")]
		public Double? BiggestWin;

		[JsonProperty("biggestWinMachineId")]
		public Int64? BiggestWinMachineId;

		/// <summary>
		/// The birth date comes back as a plain string, the same as in the request.
		/// </summary>
		[JsonProperty("birthDate")]
		public String BirthDate;

		[JsonProperty("celebrateWithFriends")]
		public Boolean? CelebrateWithFriends;

		/// <summary>
		/// The country is an integer here, while UserCountryAutodetect below is a string.
		/// </summary>
		[JsonProperty("country")]
		public Int32? Country;

		[JsonProperty("denyChangeName")]
		public Boolean? DenyChangeName;

		[JsonProperty("displayName")]
		public string DisplayName;

		[JsonProperty("email")]
		public String Email;

		/// <summary>
		/// Favorite games arrive as one single string, not as a list.
		/// </summary>
		[JsonProperty("favoriteGames")]
		public string FavoriteGames;

		[JsonProperty("friendsRewardSended")]
		public Boolean? FriendsRewardSended;

		[JsonProperty("fullName")]
		public String FullName;

		[JsonProperty("gender")]
		public String Gender;

		[JsonProperty("hasEditableUserName")]
		public Boolean? HasEditableUserName;

		[JsonProperty("hasEditableUserProfile")]
		public Boolean? HasEditableUserProfile;

		[JsonProperty("hostedBy")]
		public String HostedBy;

		[JsonProperty("lastPlayedMachineId")]
		public Int64? LastPlayedMachineId;

		[JsonProperty("status")]
		public Int32? Status;

		[JsonProperty("userCountryAutodetect")]
		public String UserCountryAutodetect;
	}
}
