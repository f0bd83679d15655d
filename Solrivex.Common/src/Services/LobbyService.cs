/*
 * Wraps the user and game API services for the lobby, putting the session token from the session
 * holder on each request as the call is made. The resolution sent with the arena config is fixed
 * when the object is built, from the coordinate system height, while the lobby config takes its
 * resolution from the caller. The friend lists and top players calls go through FuncEx with Try,
 * so they return a Maybe mapped to the collection's Items. The other calls await or return the API
 * task directly.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using Solrivex.Common.Resources;

namespace Solrivex.Common.Services
{
    public class LobbyService : ILobbyService
    {
        /// <summary>
        /// Coordinate system height as a string, read once in the constructor; later changes to the
        /// provider are not picked up.
        /// </summary>
        private readonly string _resolution;
        private readonly ISessionHolder _sessionHolder;
        private readonly GameApiService _gameApiService;
        private readonly UserApiService _userApiService;
        private readonly IExceptionHandlerFacade _exceptionHandlerFacade;

        public LobbyService(ISessionHolder sessionHolder, GameApiService gameApiService, UserApiService userApiService, ICoordinateSystemInfoProvider coordinateSystemInfo, IExceptionHandlerFacade exceptionHandlerFacade)
        {
            _sessionHolder = sessionHolder;
            _gameApiService = gameApiService;
            _userApiService = userApiService;

            _resolution = coordinateSystemInfo.CoordinateSystemHeight.ToString ();
            _exceptionHandlerFacade = exceptionHandlerFacade;
        }

        public async Task<DetailedUserInfoDTO> GetUserInfo()
        {
            var Request = new BaseRequest { Session = _sessionHolder.SessionToken };
            // No Try is applied here, so the awaited value is the DTO itself rather than a Maybe.
            return await FuncEx.Do (FuncEx.Make (() => _userApiService.GetUserInfo(Request))).ConfigureAwait(false);
        }

        public async Task<GameConfigDTO> GetLobbyArena()
        {
            // TimeUtils formats the time zone on each call, so a zone change is sent with the next
            // request.
            var gameConfigRequest = new GameConfigRequest
                {
                    Session = _sessionHolder.SessionToken,
                    Resolution = _resolution,
                    TimeZoneId = TimeUtils.GetFormattedTimeZone ()
                };

            return await _gameApiService.GetGameConfig (gameConfigRequest).ConfigureAwait(false);
        }

        public async Task<Maybe<IReadOnlyList<UserDTO>>> GetFriends()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };
            // The call is wrapped with the SocialNotAuthorized handler and then with Try, so the
            // awaited value is a Maybe of the collection; the next line maps it to its Items and
            // keeps it a Maybe.
            var userCol = await FuncEx.Make (() => _userApiService.GetFriends (request)).Wrap (_exceptionHandlerFacade.SocialNotAuthorized).Try ().Do ().ConfigureAwait(false);
            return userCol.Do<IReadOnlyList<UserDTO>>(u => u.Items);
        }

        public async Task<Maybe<IReadOnlyList<UserDTO>>> GetFriendsSocial()
        {
            var request = new BaseRequest { Session = _sessionHolder.SessionToken };
            // Same pipeline as GetFriends, against the social info endpoint.
            var userCol = await FuncEx.Make(() => _userApiService.GetFriendsSocialInfo(request)).Wrap(_exceptionHandlerFacade.SocialNotAuthorized).Try().Do().ConfigureAwait(false);
            return userCol.Do<IReadOnlyList<UserDTO>>(u => u.Items);
        }

        public async Task<Maybe<IReadOnlyList<UserDTO>>> GetTopPlayers(TopPlayersMode mode = TopPlayersMode.Level)
        {
            // The mode is sent as its description string, Level by default; unlike the friend
            // calls, no SocialNotAuthorized wrapper is added, only Try.
            var request = new TopPlayersRequest()
            {
                Session = _sessionHolder.SessionToken, 
                Kind = mode.GetDescription() ,
            };
            var userCol = await FuncEx.Make(() => _userApiService.GetTopPlayers(request)).Try().Do().ConfigureAwait(false);
            return userCol.Do<IReadOnlyList<UserDTO>>(u => u.Items);
        }

        public async Task<GameLobbyConfigResponse> GetLobbyConfig(string res)
        {
            var request = new GameLobbyConfigRequest { Session = _sessionHolder.SessionToken, Resolution = res };
            // Awaited without ConfigureAwait(false), so unlike the other awaits here the
            // continuation resumes on the captured context.
            var response = await _gameApiService.GetGameLobbyConfig (request);
            return response;
        }

        public Task TrackInvitedUsers (List<string> socialIds)
        {
            // Returns the API task without awaiting it, so any failure surfaces to whoever awaits
            // the result.
            return _userApiService.TrackInvitedUsers (new InvitedUsersRequest { Session = _sessionHolder.SessionToken, SocialIds = socialIds });
        }

        public Task<SurveyQuestionDto> SurveyAnswer (SurveyAnswerRequest request)
        {
            // Sets the session on the caller's own request object, replacing any value the caller
            // put there.
            request.Session = _sessionHolder.SessionToken;
            return _userApiService.SurveyAnswer (request);
        }

        public Task<SurveyQuestionDto> SurveyStartRating ()
        {
            return _userApiService.SurveyStartRating (new BaseRequest { Session = _sessionHolder.SessionToken });
        }

        public Task SaveStructuredUserGameConfig(UserGameConfigRequest request)
        {
            // Mutates the caller's request, as in SurveyAnswer.
            request.Session = _sessionHolder.SessionToken;
            return _gameApiService.SaveStructuredUserGameConfig(request);
        }

        public Task<UserGameConfigResponse> GetStructuredUserGameConfig(UserGameConfigRequest request)
        {
            // Same in-place session stamping as the save call.
            request.Session = _sessionHolder.SessionToken;
            return _gameApiService.GetStructuredUserGameConfig(request);
        }
    }
}
