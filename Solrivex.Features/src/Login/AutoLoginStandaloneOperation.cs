/*
 * Falls back to a guest (standalone) login when the user is not recognised. It records the trigger
 * and start time in the shared TrackEventUtil statics and sends a login analytics event. It then
 * starts either the splash-based or the plain standalone login operation. All other behaviour
 * comes from LoginOperation, which receives every dependency through the constructor.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Privacy.Services;

namespace Solrivex.Features.Login
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Analytics.AppsFlyerEvents;
    using Solrivex.Common.Analytics.ClientEventsTracking;
    using Solrivex.Common.Operations;
    using Solrivex.Common;
    using Facebook.Common;
    using LoginInitiator = Solrivex.Common.Analytics.AppsFlyerEvents.LoginInitiator;

    public class AutoLoginStandaloneOperation: LoginOperation
    {
        public AutoLoginStandaloneOperation(IOperationContext context, IAuthorizationService authorizationService, IAuthorizationHolder authorizationHolder, IFacebookApi facebookApi, IAnalyticsService analytics, ISplashManager splashManager, IPrivacyService privacyService, LoadingSyncronizer loadingSyncronizer) : base(context, authorizationService, authorizationHolder, facebookApi, analytics, splashManager, privacyService, loadingSyncronizer)
        {
        }

        protected override Task HandleUnknownUserLogin()
        {
            return AutoLoginStandalone();
        }

        private async Task AutoLoginStandalone()
        {
            TrackEventUtil.LoginTrigger = LoginTrigger.AutoGuest;
            Analytics.TrackEvent(new LoginEvent(LoginInitiator.AutoGuest));

            // The start time is stamped just before the chosen login operation is started.
            TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp();
                
            // The splash variant runs only when loading-screen login is enabled and the splash is
            // currently visible; in every other case the plain standalone operation runs.
            if (UseLoadingScreenLogin && _splashManager.SplashIsShown)
                await Context.StartOperation<LoginStandaloneSplashOperation>().ConfigureAwait(false);
            else
                await Context.StartOperation<LoginStandAloneOperation>().ConfigureAwait(false);
        }
    }
}
