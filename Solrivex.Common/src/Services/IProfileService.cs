/*
 * Reads and writes the local user's profile, media, statuses and the country list asynchronously,
 * and exposes LastProfileResponse for synchronous reads.
 */
using System.Threading.Tasks;

using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Common.Services
{
	public interface IProfileService
	{
		UserLocalProfileResponse LastProfileResponse { get; }

		Task<UserLocalMediaResponse> GetLocalUserMedia();

		Task<UserLocalProfileResponse> GetLocalUserProfile();

		/// <summary>
		/// status, country and avatarId are nullable, so callers may pass null for them;
		/// celebrateWithFriends is a plain bool and must always be given.
		/// </summary>
		Task<UserLocalProfileResponse> SetLocalUserProfile(string fullName, string email, int? status, int? country, string birthday, string gender, int? avatarId, bool celebrateWithFriends);

		Task<UserLocalStatusResponse> GetLocalUserStatuses();

		Task<CountryResponse> GetCountries();

		Task<UserLocalProfileResponse> SetUserStatus(int status);
	}
}
