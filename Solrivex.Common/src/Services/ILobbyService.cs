/*
 * Lobby-related requests: user info, the lobby arena, friends, social friends, top players and
 * lobby config. It also tracks invited users, handles survey answers and ratings, and reads and
 * saves the structured per-user game config.
 */
using System.Threading.Tasks;
using Solrivex.Shared.Utils;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public interface ILobbyService
    {
        Task<DetailedUserInfoDTO> GetUserInfo();
        Task<GameConfigDTO> GetLobbyArena();
        /// <summary>
        /// Friend and top-player lists are wrapped in Maybe, so an absent list differs from an
        /// empty one.
        /// </summary>
        Task<Maybe<IReadOnlyList<UserDTO>>> GetFriends();
        Task<Maybe<IReadOnlyList<UserDTO>>> GetFriendsSocial();
        /// <summary>
        /// mode defaults to TopPlayersMode.Level when omitted.
        /// </summary>
        Task<Maybe<IReadOnlyList<UserDTO>>> GetTopPlayers(TopPlayersMode mode = TopPlayersMode.Level);
        Task<GameLobbyConfigResponse> GetLobbyConfig(string res);
        Task TrackInvitedUsers(List<string> socialIds);
        Task<SurveyQuestionDto> SurveyAnswer(SurveyAnswerRequest request);
        Task<SurveyQuestionDto> SurveyStartRating();
        Task<UserGameConfigResponse> GetStructuredUserGameConfig(UserGameConfigRequest request);
        Task SaveStructuredUserGameConfig(UserGameConfigRequest request);
    }
}
