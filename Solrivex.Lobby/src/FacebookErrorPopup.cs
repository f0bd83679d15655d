/*
 * Shows popups for Facebook login errors by starting child operations on the game's root context.
 * Each method finishes when the task from starting its child operation finishes.
 */
using System.Threading.Tasks;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Features.Login;
using Solrivex.Lobby.Common;

namespace Solrivex.Lobby
{
    public class FacebookErrorPopup : IFacebookErrorPopup
    {
        private SolrivexGame _game;
        public FacebookErrorPopup(SolrivexGame game)
        {
            _game = game;
        }

        public async Task ShowFbMessage(FacebookUserMessageException e)
        {
            // The exception is passed to the warning operation.
            await _game.RootContext.StartChildOperation<FacebookExceptionWarningOperation>(e).ConfigureAwait(false);
        }

        public async Task ShowIOSLocked(FacebookIOSLockedInSettingsException e)
        {
            // Unlike ShowFbMessage, the exception is not passed on, so this popup gets nothing
            // from it.
            await _game.RootContext.StartChildOperation<FbLoginDisabledInIOSSettingsOperation>().ConfigureAwait(false);
        }
    }
}
