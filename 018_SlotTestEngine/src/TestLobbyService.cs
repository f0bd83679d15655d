using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Shared.Utils;

namespace SlotTestEngine
{
    /// <summary>
    /// Lobby service returning new, default-constructed data, so tests run without a network.
    /// </summary>
    public class TestLobbyService: ILobbyService
    {
        public Task<DetailedUserInfo> GetUserInfo()
        {
            return Task.FromResult(new DetailedUserInfo());
        }

        public Task<GameConfig> GetLobbyArena()
        {
            return Task.FromResult(new GameConfig());
        }

        /// <summary>
        /// Friends and top players both come back as an empty list marked as having a value.
        /// </summary>
        public Task<Maybe<IReadOnlyList<User>>> GetFriends()
        {
            return Task.FromResult((Maybe<IReadOnlyList<User>>)new TestMayBe());
        }

        public Task<Maybe<IReadOnlyList<User>>> GetTopPlayers()
        {
            return Task.FromResult((Maybe<IReadOnlyList<User>>)new TestMayBe());
        }

       public Task<GameLobbyConfigResponse> GetLobbyConfig(string res)
        {
            return Task.FromResult(new GameLobbyConfigResponse());
        }
            }

    /// <summary>
    /// Value and HasValue are hidden with new rather than overridden, so they apply only when the
    /// object is used through the TestMayBe type. Code holding it as Maybe sees the base members.
    /// </summary>
    public class TestMayBe : Maybe<IReadOnlyList<User>>
    {
        public new IReadOnlyList<User> Value => new List<User>();

        public new bool HasValue => true;

    }
}
