/*
 * Shows the social-id mismatch warning by starting a relogin warning operation under the game's
 * root context and waiting for it. It passes the current user's safe display name, or an empty
 * string when no user is set, and then reports true.
 */
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Login;
using Solrivex.Lobby.Common;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Lobby.Popups
{
    public class DifferentSocialIdErrorPopup : IDifferentSocialIdErrorPopup
    {
        private readonly SolrivexGame _game;
        private readonly IUserInfoHolder _userInfoHolder;

        public DifferentSocialIdErrorPopup(SolrivexGame game, IUserInfoHolder userInfoHolder)
        {
            _game = game;
            _userInfoHolder = userInfoHolder;
        }

        public async Task<bool> Show(string message)
        {
            await _game.RootContext.StartChildOperation<FacebookReloginWarningOperation>(_userInfoHolder.User != null ? _userInfoHolder.User.SafeDisplayName() : "").ConfigureAwait(false);
            return true;
        }
    }
}
