/*
 * Runs the launch-time login: it reads the stored authorization, tries to reauthorize with it, and
 * if that does not end the operation it shows either a login splash or the login screen and then
 * advances the splash. ReauthorizeInner sends the stored key and JWT, plus a Facebook token for
 * non-standalone typed authorizations, to the authorization service. It retries once on an empty
 * reply and pushes any returned social token into the Facebook API. A social id mismatch, a
 * Facebook cancel or a missing key removes the stored key, and a mismatch also shows a relogin
 * warning first.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Operations;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Api.Authorization.Dto;
using MetroLog;

namespace Solrivex.Features.Login
{
    public partial class LoginOperation : AsyncOperationBase
    {
        private readonly IAuthorizationService _authorizationService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IFacebookApi _facebookApi;
        protected IAnalyticsService Analytics;
        protected ISplashManager _splashManager;
        private readonly IPrivacyService _privacyService;
        private LoadingSyncronizer _loadingSyncronizer;

        /// <summary>
        /// Get-only and set to true in the constructor; it lets HandleUnknownUserLogin pick the
        /// splash login while the splash is on screen.
        /// </summary>
        protected bool UseLoadingScreenLogin { get; }

        public LoginOperation(IOperationContext context,
                              IAuthorizationService authorizationService,
                              IAuthorizationHolder authorizationHolder,
                              IFacebookApi facebookApi,
                              IAnalyticsService analytics,
                              ISplashManager splashManager,
                              IPrivacyService privacyService,
                              LoadingSyncronizer loadingSyncronizer)
            : base(context)
        {
            _authorizationService = authorizationService;
            _authorizationHolder = authorizationHolder;
            _facebookApi = facebookApi;
            Analytics = analytics;
            _splashManager = splashManager;
            _privacyService = privacyService;
            _loadingSyncronizer = loadingSyncronizer;
            UseLoadingScreenLogin = true;
        }

        protected override async Task InternalExecute()
        {
            var authorizationKey = _authorizationHolder.GetAuthorizationKey();
            // Resetting the trigger to Launch keeps TrackLoginScreenClicks silent unless the
            // trigger is changed to another value later in the flow.
            TrackEventUtil.LoginTrigger = LoginTrigger.Launch;

            // Set only on a social id mismatch, so the relogin warning is shown only in that case
            // and not after a cancel or a missing key.
            var wrongCredentials = false;

            if (authorizationKey != null)
            {
                try
                {
                    // A true result returns at once, skipping both the fallback login and the
                    // splash Step below; exceptions other than the three caught here leave
                    // InternalExecute.
                    if (await Reauthorize(authorizationKey).ConfigureAwait(false))
                    {
                        return;
                    }
                }
                catch (DifferentSocialIdException)
                {
                    // The stored key belongs to a different social account, so it is dropped
                    // before the next launch can reuse it, and the warning is flagged.
                    _authorizationHolder.RemoveAuthorizationKey();
                    wrongCredentials = true;
                }
                catch (FacebookUserCancelledException)
                {
                    // This also covers GetFacebookSession finding no session after login, which it
                    // reports as a cancel.
                    _authorizationHolder.RemoveAuthorizationKey();
                }
                catch (AuthorizationKeyNotFoundException)
                {
                    _authorizationHolder.RemoveAuthorizationKey();
                }
            }

            if (wrongCredentials)
            {
                // Awaited before the fallback login, so the warning finishes before the splash or
                // login screen starts.
                await Context.StartChildOperation<FacebookReloginWarningOperation>(string.Empty).ConfigureAwait(false);
            }

            await HandleUnknownUserLogin().ConfigureAwait(false);
            _splashManager.Step();
        }

        protected virtual async Task HandleUnknownUserLogin()
        {
            // The splash login needs both the flag and a visible splash; otherwise the full login
            // screen is used.
            if (UseLoadingScreenLogin && _splashManager.SplashIsShown)
            {
                await Context.StartOperation<LoginSplashOperation>().ConfigureAwait(false);
            }
            else
            {
                await Context.StartOperation<LoginScreenOperation>().ConfigureAwait(false);
                // Clicks are tracked only on the login screen path, after that operation
                // completes.
                TrackLoginScreenClicks();
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LoginOperation>();

        protected void TrackLoginScreenClicks()
        {
            if (TrackEventUtil.LoginTrigger == LoginTrigger.Launch)
                return;
            // The initiator is "fbconnect" for the Fbconnect trigger and "later" for any other
            // trigger that is not Launch.
            Analytics.TrackEvent(new FluentClientEvent("launch", "login_page").WithInitiator(TrackEventUtil.LoginTrigger == LoginTrigger.Fbconnect ? "fbconnect" : "later")
                    .WithEventValue("clicked"));
        }
        /// <summary>
        /// This only writes warnings and does not stop the call, so ReauthorizeInner goes on with
        /// whatever it was given.
        /// </summary>
        private void AddAdditionalLogsForCrashInvestigation(StoredAuthorization authorizationKey)
        {
            if (_authorizationService == null)
            {
                Log.Warn("AuthorizationService is set to null, application will probably crash");
            }
            if (authorizationKey == null)
            {
                Log.Warn("AuthorizationKey is set to null, application will probably crash");
            }
        }
        private async Task<DeviceAuthorizationResult> ReauthorizeInner(StoredAuthorization authorizationKey)
        {
            AddAdditionalLogsForCrashInvestigation(authorizationKey);

            // Typed authorizations go through the full social call; untyped ones send only the
            // stored key through AuthorizeByKey.
            if (authorizationKey.HasType)
            {
                var socialAuthorizationInfo = await GetSocialInfo(authorizationKey).ConfigureAwait(false);
                if (authorizationKey.Type == "facebook")
                {
                    // This changes the caller's StoredAuthorization object itself, so a Facebook
                    // login reaches the server with only the JWT and the Facebook token.
                    authorizationKey.AuthorizationKey = null;
                }
                var deviceAuthorizationResult = await _authorizationService.AuthorizeByKeyFull(authorizationKey.AuthorizationKey, authorizationKey.Jwt, socialAuthorizationInfo).ConfigureAwait(false);
                // A null reply gets one retry after 300 ms; a second null throws instead of
                // returning null.
                if (deviceAuthorizationResult == null)
                {
                    Log.Warn("Empty social authorization response from server, retry again");
                    await Task.Delay(300);
                    deviceAuthorizationResult = await _authorizationService.AuthorizeByKeyFull(authorizationKey.AuthorizationKey, authorizationKey.Jwt, socialAuthorizationInfo).ConfigureAwait(false);
                    if (deviceAuthorizationResult == null)
                    {
                        Log.Warn("DeviceAuthorization is still empty, throw exception");
                        throw new System.NullReferenceException("Empty social authorization response from server");
                    }
                }
                // Only a non-blank token from the server replaces the Facebook session token; null
                // Info or token leaves the session as it is.
                if (!string.IsNullOrWhiteSpace(deviceAuthorizationResult?.Info?.SocialToken))
                {
                    _facebookApi.UpdateSessionToken(deviceAuthorizationResult.Info.SocialToken);
                }

                return deviceAuthorizationResult;
            }

            return await _authorizationService.AuthorizeByKey(authorizationKey.AuthorizationKey).ConfigureAwait(false);
        }

        private async Task<SocialAuthorizationInfo> GetSocialInfo(StoredAuthorization authorizationKey)
        {
            // Standalone authorizations send no social info, so no Facebook login is attempted for
            // them.
            if (authorizationKey.IsStandalone)
            {
                return null;
            }
            return await GetFacebookSession().ConfigureAwait(false);
        }

        private async Task<SocialAuthorizationInfo> GetFacebookSession()
        {
            try
            {
                // Login runs first so that GetFacebookSession reads the session it produced.
                await _facebookApi.Login().ConfigureAwait(false);
                var session = _facebookApi.GetFacebookSession();

                if (session == null)
                {
                    throw new FacebookUserCancelledException("No FB Session, probably cancel");
                }

                return new SocialAuthorizationInfo
                {
                    SocialNetwork = "facebook", SocialToken = session.AccessToken
                };

            }
            catch (System.Exception ex)
            {
                // Every failure, including the cancel thrown above, is logged and then rethrown
                // with its original stack.
                Log.Warn("Get Facebook session cause exception", ex);
                throw;
            }
        }

    }
}
