/*
 * Wraps the user API's profile calls. Each method builds a request carrying the session holder's
 * current token and awaits the call through FuncEx.Do(FuncEx.Make(...)) with
 * ConfigureAwait(false). The profile read and the full profile save store their response in
 * LastProfileResponse, so later code can read the latest profile without another call.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Network.Services;
using System;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
	public class ProfileService : IProfileService
	{
		private readonly ISessionHolder _sessionHolder;
		private readonly UserApiService _userApiService;

		public ProfileService(ISessionHolder sessionHolder, UserApiService userApiService)
		{
			_sessionHolder = sessionHolder;
			_userApiService = userApiService;
		}

		public UserLocalProfileResponse LastProfileResponse { get; private set; }

		public async Task<UserLocalMediaResponse> GetLocalUserMedia()
		{
			// The token is read each time the method runs, so a session that changes between calls
			// is picked up.
			var request = new BaseRequest
			{
				Session = _sessionHolder.SessionToken
			};
			return await FuncEx.Do(FuncEx.Make(() => _userApiService.GetLocalUserMedia(request))).ConfigureAwait(false);
		}

		public async Task<UserLocalProfileResponse> GetLocalUserProfile()
		{
			var request = new BaseRequest
			{
				Session = _sessionHolder.SessionToken
			};
			// The property is assigned only after the await completes. If the call throws, the
			// previous value stays.
			LastProfileResponse = await FuncEx.Do(FuncEx.Make(() => _userApiService.GetLocalUserProfile(request))).ConfigureAwait(false);
			return LastProfileResponse;
		}

		/// <summary>
		/// Nullable values are copied into the request as given, so a null status, country or
		/// avatar id is sent as null rather than replaced by a default.
		/// </summary>
		public async Task<UserLocalProfileResponse> SetLocalUserProfile(string fullName, string email, int? status, int? country, string birthday, string gender, int? avatarId, bool celebrateWithFriends)
		{
			var request = new UserLocalProfileRequest
			{
				Session = _sessionHolder.SessionToken,
				FullName = fullName,
				Email = email,
				Status = status,
				Country = country,
				BirthDate = birthday,
				Gender = gender,
				AvatarId = avatarId,
				CelebrateWithFriends = celebrateWithFriends
			};
			LastProfileResponse = await FuncEx.Do(FuncEx.Make(() => _userApiService.SetLocalUserProfile(request))).ConfigureAwait(false);
			return LastProfileResponse;
		}

		public async Task<UserLocalStatusResponse> GetLocalUserStatuses()
		{
			var request = new BaseRequest
			{
				Session = _sessionHolder.SessionToken
			};
			return await FuncEx.Do(FuncEx.Make(() => _userApiService.GetLocalUserStatuses(request))).ConfigureAwait(false);
		}

		public async Task<CountryResponse> GetCountries()
		{
			var request = new BaseRequest
			{
				Session = _sessionHolder.SessionToken
			};
			return await FuncEx.Do(FuncEx.Make(() => _userApiService.GetCountries(request))).ConfigureAwait(false);
		}

		public async Task<UserLocalProfileResponse> SetUserStatus(int status)
		{
			var request = new UserStatusRequest
			{
				Session = _sessionHolder.SessionToken,
				Status = status
			};
			// Although this returns a profile response, it is not stored in LastProfileResponse,
			// unlike SetLocalUserProfile.
			return await FuncEx.Do(FuncEx.Make(() => _userApiService.SetUserStatus(request))).ConfigureAwait(false);
		}
	}
}
