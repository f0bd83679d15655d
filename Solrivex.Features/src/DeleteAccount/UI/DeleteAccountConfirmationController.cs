/*
 * Controls the final confirmation popup of account deletion. On initialization it wires OK to an
 * async confirm handler, wires No and Close to cancel, and logs that the popup was shown.
 * Confirming stops any active game, shows a spinner and marks a relogin as started. It then waits
 * briefly and asks the authorization service to delete the user. On failure it logs the error and
 * leaves the popup open. On success it turns notifications off, logs out of Facebook, clears
 * stored authorization and shows the inform popup. It then completes with Ok and moves to a splash
 * and a fresh login. Nested finally blocks ensure completion, relogin, splash hiding and the
 * relogin-completed notice run.
 */
using System;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Login;
using Pulse;

namespace Solrivex.Features.DeleteAccount.UI
{
    public class DeleteAccountConfirmationController : OperationControllerBase<DeleteAccountConfirmationOperation, DeleteAccountConfirmationView>
    {
        private readonly IAppSettings _appSettings;
        private readonly IAuthorizationService _authorizationService;
        private readonly IDeleteAccountClientEvents _clientEvents;
        private readonly Lazy<IFacebookApi> _facebookApi;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppState _appState;
        private readonly IAuthState _authState;
        private readonly IReloginNotificationService _reloginNotificationService;
        private readonly ISplashManager _splashManager;
        private readonly GameTimerPulser _gameTimerPulser;

        public DeleteAccountConfirmationController(DeleteAccountConfirmationView view, DeleteAccountConfirmationOperation operation, IAppSettings appSettings,
            IAuthorizationService authorizationService, IDeleteAccountClientEvents clientEvents, 
            Lazy<IFacebookApi> facebookApi, IAuthorizationHolder authorizationHolder, IAppState appState, IAuthState authState,
            IReloginNotificationService reloginNotificationService, ISplashManager splashManager, GameTimerPulser gameTimerPulser) : base(view, operation)
        {
            _appSettings = appSettings;
            _authorizationService = authorizationService;
            _clientEvents = clientEvents;
            _facebookApi = facebookApi;
            _authorizationHolder = authorizationHolder;
            _appState = appState;
            _authState = authState;
            _reloginNotificationService = reloginNotificationService;
            _splashManager = splashManager;
            _gameTimerPulser = gameTimerPulser;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // OK uses SetupEventHandler with the Task-returning confirm handler; No and Close use
            // the Action variant with the void close handler.
            SetupEventHandler(act => View.okBtnClicked += act,
                                         act => View.okBtnClicked -= act, OnConfirmButtonClicked);

            SetupActionEventHandler(act => View.noBtnClicked += act,
                                         act => View.noBtnClicked -= act, OnCloseButtonClicked);

            SetupActionEventHandler(act => View.closeBtnClicked += act,
                                            act => View.closeBtnClicked -= act, OnCloseButtonClicked);

            _clientEvents.ConfirmationPopup(DeleteAccountConfirmationPopupEventValue.Displayed);
        }

        private async Task OnConfirmButtonClicked()
        {
            _clientEvents.ConfirmationPopup(DeleteAccountConfirmationPopupEventValue.ConfirmClicked);

            // A running machine is completed with a logout result before the account is removed.
            if (_appState.ActiveMachine != null)
            {
                _appState.CompleteGame(new LogoutGameResult());
            }

            try
            {
                Operation.Context.ViewContext.ShowSpinner();
                _reloginNotificationService.OnReloginStarted();

                // Pauses 500 on the game timer after the spinner and relogin notice, before the
                // delete request is sent.
                await GameTimer.Wait(500);

                // DeleteUser reports failure as an error string, and null or empty means success.
                var error = await _authorizationService.DeleteUser().ConfigureAwait(false);
                if (!string.IsNullOrEmpty(error))
                {
                    _clientEvents.AccountDelete(AccountDeleteResultEventValue.Failed, error);
                    Operation.Context.ViewContext.HideSpinner();
                    // The operation stays uncompleted, so the popup remains and the user can retry
                    // or close. The outer finally still reports the relogin as completed.
                    return;
                }

                // Notifications are switched off only when currently on.
                if (_appSettings.Notifications)
                {
                    _appSettings.Notifications = false;
                }

                // Reached only after the server deletion succeeded. For that reason the finally
                // below completes with Ok even if a logout step throws.
                try
                {
                    await _authState.BeforeLogout().ConfigureAwait(false);
                    await _facebookApi.Value.Logout().ConfigureAwait(false);
                    _authorizationHolder.RemoveAuthorizationKey();
                    _authorizationHolder.ResetFirstAuth();

                    _clientEvents.AccountDelete(AccountDeleteResultEventValue.Deleted);

                    // The popup is hidden before the inform popup starts. The spinner is hidden
                    // again after the inform popup returns.
                    await Operation.Context.ViewContext.Hide(View).ConfigureAwait(false);
                    Operation.Context.ViewContext.HideSpinner();

                    await Operation.Context.StartOperation<DeleteAccountInformOperation>().ConfigureAwait(false);
                    Operation.Context.ViewContext.HideSpinner();

                    // Completes with Ok before the splash and login steps, so callers waiting on
                    // the result can go on while this handler keeps running.
                    Operation.Complete(OkCancelResult.Ok);

                    await _splashManager.ShowSplash(true).ConfigureAwait(false);
                    // The pulser is switched off before the login operation starts.
                    _gameTimerPulser.Active = false;
                    await Operation.Context.StartOperation<SafeLoginOperation<LoginOperation>>(true).ConfigureAwait(false);
                }
                finally
                {
                    // Covers an exception thrown before the Complete above: it hides the spinner
                    // and still reports Ok, because the account was already deleted.
                    if (!Operation.IsCompleted)
                    {
                        Operation.Context.ViewContext.HideSpinner();
                        Operation.Complete(OkCancelResult.Ok);
                    }

                    // Relogin and hiding the splash run on both the success and the exception
                    // paths.
                    _authState.Relogin();
                    await _splashManager.HideSplash().ConfigureAwait(false);
                }
            }
            finally
            {
                // Pairs with OnReloginStarted, including after the early return on a delete error.
                _reloginNotificationService.OnReloginCompleted();
            }
        }

        /// <summary>
        /// Handles No, Close and the back key. A click after completion is ignored, so the event is
        /// logged and Cancel is set at most once.
        /// </summary>
        public void OnCloseButtonClicked()
        {
            if (Operation.IsCompleted)
                return;

            _clientEvents.ConfirmationPopup(DeleteAccountConfirmationPopupEventValue.CloseClicked);
            Operation.Complete(OkCancelResult.Cancel);
        }
    }
}
