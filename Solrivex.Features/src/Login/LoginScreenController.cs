/*
 * Drives the login screen. It reacts to the connect and later buttons, runs a Facebook or guest
 * login as a child operation, and can play a welcome-bonus sequence before completing the owning
 * LoginScreenOperation. OnInitialize wires the button events and creates a stopped timer. In a
 * first game session the bonus flow starts that timer, and its first elapse completes a
 * TaskCompletionSource that SetWelcomeBonus awaits, so the ready state waits for both the timer
 * and the user-info load. Failures either bring the buttons back for another try or complete the
 * operation with the error.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;

namespace Solrivex.Features.Login
{
    using System;
    using Solrivex.Common;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.AppsFlyerEvents;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Features.Login.Initialization;
    using Solrivex.Features.Privacy.Services;
    using Solrivex.Network.Api.Authorization.Dto;
    using Facebook.Common;
    using Facebook.Common.Exceptions;
    using Pulse;
    using LoginInitiator = Solrivex.Common.Analytics.AppsFlyerEvents.LoginInitiator;

    public class LoginScreenController : OperationControllerBase<LoginScreenOperation, LoginView>
    {
        private readonly IAnalyticsService _analytics;
        private readonly IDeviceInfoProvider _deviceInfoProvider;
        private readonly IPrivacyService _privacyService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// Completed once by the first timer elapse and awaited by SetWelcomeBonus. It is never
        /// reset, so the wait can only gate one bonus sequence per controller.
        /// </summary>
        private readonly TaskCompletionSource<VoidType> _bonusPreparingTimerTaskCompletionSource;
        private GameTimer _timer;

        public LoginScreenController(LoginView view, LoginScreenOperation operation, IAnalyticsService analytics, IDeviceInfoProvider deviceInfoProvider, IPrivacyService privacyService, IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder, IClientProperties clientProperties) : base(view, operation)
        {
            _analytics = analytics;
            _deviceInfoProvider = deviceInfoProvider;
            _privacyService = privacyService;
            _authorizationHolder = authorizationHolder;
            _userInfoHolder = userInfoHolder;
            _clientProperties = clientProperties;
            _bonusPreparingTimerTaskCompletionSource = new TaskCompletionSource<VoidType>();
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            _analytics.TrackScreen("Login Screen");
            SetupEventHandler(act => View.ConnectBtnClicked += act, act => View.ConnectBtnClicked -= act, Connect_Clicked);
            SetupEventHandler(act => View.LaterBtnClicked += act, act => View.LaterBtnClicked -= act, Later_Clicked);

            // The timer is created stopped and is started only by SetWelcomeBonusPreparing. Its
            // handler is detached again in OnStop.
            _timer = new GameTimer(3000f, 3000f, View.Game);
            _timer.Stop();
            _timer.Elapsed += OnBonusPreparingTimerElapsed;
        }

        protected override void OnStop()
        {
            base.OnStop();
            _timer.Elapsed -= OnBonusPreparingTimerElapsed;
        }

        protected override async Task OnInitializeAsync()
        {
            DeviceAuthorizationInfo deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            // Only iOS phone and tablet platforms are checked for a usable advertiser id.
            if (deviceInfo.Platform == "ios" || deviceInfo.Platform == "ios_tablet")
            {
                // After both Replace calls, an id made only of '0' and '-' characters leaves an
                // empty string. Such an id counts as unavailable, just like a null id, and the
                // warning is shown.
                if (deviceInfo.AdvertiserId == null ||
                    string.IsNullOrWhiteSpace(deviceInfo.AdvertiserId.Replace("-", "").Replace("0", "")))
                {
                    View.DisplayIosIdfaWarning();
                }
            }
        }

        private async Task Later_Clicked()
        {
            View.HideLoginButtons();
            // Progress is pushed to 0.3 before the guest login so the view starts its first coin
            // flights while authorization runs.
            View.UpdateProgress(0.3f);
            await InnerSaLogin().ConfigureAwait(false);
        }
        
        private async Task InnerSaLogin()
        {
            TrackEventUtil.LoginTrigger = LoginTrigger.Later;
            _analytics.TrackEvent(new LoginEvent(LoginInitiator.Standalone));
            await AuthorizeLocal().ConfigureAwait(false);
        }

        private async Task Connect_Clicked()
        {
            View.HideLoginButtons();
            // The trigger is set before the Facebook attempt. If consent is missing, InnerSaLogin
            // later overwrites it with the Later trigger.
            TrackEventUtil.LoginTrigger = LoginTrigger.Fbconnect;
            _analytics.TrackEvent(new LoginEvent(LoginInitiator.Fconnect));
            try
            {
                View.UpdateProgress(0.3f);
                await AuthorizeFacebook().ConfigureAwait(false);
            }
            catch (PrivacyConsentNotApprovedException)
            {
                // If social login is refused for lack of consent, guest login is tried only when
                // anonymous-auth consent is granted; otherwise the buttons are shown again.
                if (await _privacyService.CheckConsents(ConsentType.DeviceInfo).ConfigureAwait(false))
                {
                    await InnerSaLogin().ConfigureAwait(false);
                }
                else
                {
                    View.ShowLoginButtons();
                }
            }
            catch (Exception ex)
            {
                // AuthorizeFacebook catches only user cancellation and task cancellations. Any
                // other exception, including PrivacyConsentNotApprovedException handled above,
                // reaches this method, and everything except the consent case ends the operation
                // with that error.
                Operation.CompleteWithError(ex);
            }
        }

        private async Task AuthorizeLocal()
        {
            try
            {   
                TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp(); 
                // The guest login runs as a child operation without a spinner, so the view's own
                // progress bar is the only feedback.
                await Operation.Context.StartChildOperationNoSpinner<LoginStandAloneOperation>().ConfigureAwait(false);
                _analytics.TrackEvent("LoginScreen", "SA");

                // The welcome-bonus flow is off unless the client property is present and true.
                if (_clientProperties.Get("loadingScreen.welcomeBonusEnabled", false))
                    await ShowWelcomeBonusTask();
                
                // The operation is completed only after the optional bonus sequence has finished,
                // so the screen stays up during it.
                Operation.Complete(VoidType.Value);
            }
            catch (PrivacyConsentNotApprovedException)
            {
                View.ShowLoginButtons();
            }
            catch (AggregateException e)
            {
                // Handle swallows the exception when every inner exception is a
                // TaskCanceledException, and the operation is then left uncompleted. If any inner
                // exception is of another kind, Handle throws a new AggregateException with those
                // inner exceptions, and it propagates to the caller.
                e.Handle(ex => ex is TaskCanceledException);
            }
            catch (Exception ex)
            {
                Operation.CompleteWithError(ex);
            }
        }

        /// <summary>
        /// Unlike AuthorizeLocal, this method has no catch-all. Consent and other failures
        /// propagate to Connect_Clicked, which decides between guest fallback and error completion.
        /// </summary>
        private async Task AuthorizeFacebook()
        {
            try
            {
                TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp(); 
                await Operation.Context.StartChildOperationNoSpinner<LoginFacebookOperation>().ConfigureAwait(false);
                _analytics.TrackEvent("Fconnect", "FromLoginScreen");

                if (_clientProperties.Get("loadingScreen.welcomeBonusEnabled", false))
                    await ShowWelcomeBonusTask();
                
                Operation.Complete(VoidType.Value);
            }
            catch (FacebookUserCancelledException)
            {
                View.ShowLoginButtons();
            }
            catch (AggregateException e)
            {
                e.Handle(ex => ex is TaskCanceledException);
            }
        }
        
        /// <summary>
        /// Progress is raised to 0.5 and then to 1. The method finishes only when the view reports
        /// that its coin animations have filled the bar, even when no bonus was shown.
        /// </summary>
        private async Task ShowWelcomeBonusTask()
        {
            SetWelcomeBonusPreparing();
            View.UpdateProgress(0.5f);
            await SetWelcomeBonus();
            View.UpdateProgress(1);
            await View.GetLoadingFinishedTask();
        }

        private void SetWelcomeBonusPreparing()
        {
            // Outside the first game session the timer is never started. SetWelcomeBonus applies
            // the same check, so it never waits on a completion source that nothing would
            // complete.
            if (_authorizationHolder.IsFirstGameSession)
            {
                View.SetWelcomeBonusPreparing(_clientProperties.Get("loadingScreen.freeSpins", LoginWelcomeBonusConstants.DefaultFreeSpinsBonus));
                _timer.Start();
            }
        }

        private async Task SetWelcomeBonus()
        {
            if (_authorizationHolder.IsFirstGameSession)
            {
                // User info is loaded first so that the balance shown as the coins bonus is
                // current.
                await Operation.Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                // This blocks until the bonus-preparing timer has elapsed once, even if the user
                // info loaded sooner.
                await _bonusPreparingTimerTaskCompletionSource.Task;
                View.SetWelcomeBonusReady(_userInfoHolder.User.Balance, _clientProperties.Get("loadingScreen.freeSpins", LoginWelcomeBonusConstants.DefaultFreeSpinsBonus));
            }
        }
        
        private void OnBonusPreparingTimerElapsed()
        {
            // The guard makes later elapses harmless. Calling SetResult on an already completed
            // source would throw InvalidOperationException.
            if (!_bonusPreparingTimerTaskCompletionSource.Task.IsCompleted && !_bonusPreparingTimerTaskCompletionSource.Task.IsCanceled)
                _bonusPreparingTimerTaskCompletionSource.SetResult(VoidType.Value);
            
            // The timer is stopped after its first elapse because only one completion is ever
            // needed.
            _timer.Stop();
        }
    }
}
