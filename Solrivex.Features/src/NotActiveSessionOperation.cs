/*
 * Runs the inactive-session popup and, once it is dismissed, signs the user back in. The
 * constructor pauses the game timer pulser. FinishExecution then reauthorizes under a spinner,
 * using a stored authorization key if there is one and the current Facebook access token
 * otherwise. It then turns the pulser back on and ends any active machine game before the base
 * finish runs.
 */
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Features
{
    public class NotActiveSessionOperation : PopupOperation<NotActiveSessionController, NotActiveSessionView, VoidType>
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFacebookApi _facebookApi;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAppState _appState;
        private GameTimerPulser _gameTimerPulser;

        public NotActiveSessionOperation(IOperationContext context, IControllerFactory controllerFactory,
            GameTimerPulser gameTimerPulser, IAuthorizationService authorizationService,
            IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder, IAppState appState, IFacebookApi facebookApi) :
            base(context, controllerFactory)
        {
            _gameTimerPulser = gameTimerPulser;
            _userInfoHolder = userInfoHolder;
            _appState = appState;
            _authorizationService = authorizationService;
            _authorizationHolder = authorizationHolder;
            _facebookApi = facebookApi;
            // Pulses stop as soon as the operation is built and stay off until the finally block
            // in FinishExecution.
            _gameTimerPulser.Active = false;
        }

        protected override async Task FinishExecution()
        {
            using (Context.ViewContext.SpinningSection())
            {
                try
                {
                var storedAuthorizationKey = _authorizationHolder.GetAuthorizationKey();
                // A stored key takes priority over social login, and both the holder entry and its
                // key must be non-null.
                if (storedAuthorizationKey != null && storedAuthorizationKey.AuthorizationKey != null)
                {
                    await _authorizationService.AuthorizeByKey(storedAuthorizationKey.AuthorizationKey)
                        .ConfigureAwait(false);
                }
                else
                {
                    var facebookSession = _facebookApi.GetFacebookSession();

                    var socialInfo = new SocialAuthorizationInfo
                    {
                        SocialNetwork = "facebook",
                        SocialToken = facebookSession.AccessToken
                    };

                    await _authorizationService.AuthorizeSocial(socialInfo)
                        .ConfigureAwait(false);
                }
                }
                finally
                {
                // Pulses resume whether or not authorization succeeds.
                _gameTimerPulser.Active = true;
                }

                // Reached only if authorization did not throw, because an exception leaves the
                // using block before this check.
                if (_appState.ActiveMachine != null)
                {
                    // An open machine game is ended with a back-to-lobby result.
                    _appState.CompleteGame(new BackToLobbyGameResult());
                }
            }

            // Called after the spinner section has been disposed.
            await base.FinishExecution();
        }

        public override bool HandleBackKey()
        {
            // The back key completes the popup with no result and returns true to mark the key as
            // handled.
            Complete(VoidType.Value);

            return true;
        }
    }
}
