/*
 * Fills the shared friends holder from one of two sources: RefreshFriends asks the lobby service
 * after making sure the Facebook friends permission is granted, and RefreshFriendsSocial maps
 * Facebook in-game friends straight into UserDTO objects. Both assign an empty list in stand-alone
 * mode, when the source returns nothing, or when a SocialAuthenticationException is caught and
 * logged; any other exception reaches the caller and leaves the holder untouched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api.Common.Dto;
using Facebook.Common;

namespace Solrivex.Common.Services
{
    public class FriendsRefresher : IFriendsRefresher
    {
        private readonly ILobbyService _lobbyService;
        private readonly IFriendsHolder _friendsHolder;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFacebookApi _facebookApi;
        private readonly IAnalyticsService _analiticsService;

        public FriendsRefresher(ILobbyService lobbyService, IFriendsHolder friendsHolder, IAuthorizationHolder authorizationHolder, IFacebookApi facebookApi, IAnalyticsService analiticsService)
        {
            _lobbyService = lobbyService;
            _friendsHolder = friendsHolder;
            _authorizationHolder = authorizationHolder;
            _facebookApi = facebookApi;
            _analiticsService = analiticsService;
        }

        public async Task RefreshFriends()
        {
            if (_authorizationHolder.IsStandAlone)
            {
                _friendsHolder.Friends = new List<UserDTO>();
                return;
            }

            try
            {
                // Awaited before the lobby call, so a SocialAuthenticationException here skips
                // GetFriends and falls through to the empty list.
                await _facebookApi.EnsureFriendsPermission().ConfigureAwait(false);

                var result = await _lobbyService.GetFriends().ConfigureAwait(false);


                // A null or valueless result becomes an empty list, so the holder still counts as
                // loaded.
                _friendsHolder.Friends = result == null || !result.HasValue
                    ? new List<UserDTO>()
                    : result.Value;
            }
            catch (SocialAuthenticationException e)
            {
                _analiticsService.LogException(e);
                _friendsHolder.Friends = new List<UserDTO>();
            }
        }

        public async Task RefreshFriendsSocial()
        {
            if (_authorizationHolder.IsStandAlone)
            {
                _friendsHolder.Friends = new List<UserDTO>();
                return;
            }

            try
            {
                var result = await _facebookApi.GetInGameFriends().ConfigureAwait(false);


                // DisplayName is the first name, a space, and the last name's first letter: first
                // "A" and last "Bcd" give "A B", while an empty last name leaves "A " with its
                // trailing space.
                _friendsHolder.Friends = result == null
                    ? new List<UserDTO>()
                    : result.Select(ui => new UserDTO
                    {
                        SocialId = ui.Id,
                        Name = ui.FullName,
                        DisplayName = ui.FirstName + " " + (!string.IsNullOrEmpty(ui.LastName) ? ui.LastName[0].ToString() : string.Empty)
                    }).ToList();
            }
            catch (SocialAuthenticationException e)
            {
                _analiticsService.LogException(e);
                _friendsHolder.Friends = new List<UserDTO>();
            }
        }
    }
}
