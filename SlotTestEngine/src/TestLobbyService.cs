/*
 * Supplies a lobby service for the slot test engine that answers everything locally. Each query
 * resolves at once with a freshly constructed DTO, and each list query resolves with a TestMayBe
 * that holds an empty user list. The two calls that take data complete without storing anything.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;

namespace SlotTestEngine
{
    public class TestLobbyService: ILobbyService
    {
        public Task<DetailedUserInfoDTO> GetUserInfo()
        {
            return Task.FromResult(new DetailedUserInfoDTO());
        }

        public Task<GameConfigDTO> GetLobbyArena()
        {
            return Task.FromResult(new GameConfigDTO());
        }

        /// <summary>
        /// The cast to the base Maybe type is needed because Task.FromResult infers its type from
        /// the argument, and a Task&lt;TestMayBe&gt; would not convert to the declared Task type.
        /// </summary>
        public Task<Maybe<IReadOnlyList<UserDTO>>> GetFriends()
        {
            return Task.FromResult((Maybe<IReadOnlyList<UserDTO>>)new TestMayBe());
        }

        public Task<Maybe<IReadOnlyList<UserDTO>>> GetFriendsSocial()
        {
            return Task.FromResult((Maybe<IReadOnlyList<UserDTO>>)new TestMayBe());
        }

        /// <summary>
        /// mode is not read, so every ranking mode yields the same empty list.
        /// </summary>
        public Task<Maybe<IReadOnlyList<UserDTO>>> GetTopPlayers(TopPlayersMode mode = TopPlayersMode.Level)
        {
            return Task.FromResult((Maybe<IReadOnlyList<UserDTO>>)new TestMayBe());
        }

       /// <summary>
       /// res is not read; the response is whatever a default-constructed GameLobbyConfigResponse
       /// holds.
       /// </summary>
       public Task<GameLobbyConfigResponse> GetLobbyConfig(string res)
        {
            return Task.FromResult(new GameLobbyConfigResponse());
        }

        public Task TrackInvitedUsers(List<string> socialIds)
        {
            return Task.CompletedTask;
        }

        public Task<SurveyQuestionDto> SurveyAnswer(SurveyAnswerRequest request)
        {
            return Task.FromResult(new SurveyQuestionDto());
        }

        public Task<SurveyQuestionDto> SurveyStartRating()
        {
            return Task.FromResult(new SurveyQuestionDto());
        }

        public Task<UserGameConfigResponse> GetStructuredUserGameConfig(UserGameConfigRequest request)
        {
            return Task.FromResult(new UserGameConfigResponse());
        }

        /// <summary>
        /// Nothing is kept, so a later GetStructuredUserGameConfig still returns a new empty
        /// response rather than what was saved here.
        /// </summary>
        public Task SaveStructuredUserGameConfig(UserGameConfigRequest request)
        {
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Value and HasValue are hidden with new rather than overridden, so they apply only when the
    /// object is used through the TestMayBe type. Code holding it as Maybe sees the base members,
    /// which the constructor gives the same empty list, so both views agree.
    /// </summary>
    public class TestMayBe : Maybe<IReadOnlyList<UserDTO>>
    {
        public TestMayBe() : base(new List<UserDTO>()) { }

        /// <summary>
        /// Each read builds a new empty list, so two reads through TestMayBe never return the same
        /// instance.
        /// </summary>
        public new IReadOnlyList<UserDTO> Value => new List<UserDTO>();

        public new bool HasValue => true;

    }
}
