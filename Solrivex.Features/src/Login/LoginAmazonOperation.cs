/*
 * Login flow variant for a user with no known login. It reads the device platform: on "amazon" or
 * "uwp" it logs in automatically as a standalone guest, and otherwise it falls back to the base
 * LoginOperation handling. Before it starts LoginStandAloneOperation, the automatic login sets the
 * login trigger and start time in TrackEventUtil and sends a guest login analytics event.
 */
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Settings;
using Solrivex.Features.Privacy.Services;
using Solrivex.Network.Api.Authorization.Dto;
using System.Threading.Tasks;

namespace Solrivex.Features.Login
{
    public class LoginAmazonOperation : LoginOperation
    {
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        public LoginAmazonOperation(IOperationContext context, IDeviceInfoProvider deviceInfoProvider, IAuthorizationService authorizationService,
             IAuthorizationHolder authorizationHolder, IFacebookApi facebookApi, IAnalyticsService analytics,
             Solrivex.Common.ISplashManager splashManager, IPrivacyService privacyService, LoadingSyncronizer loadingSyncronizer) :
            base(context, authorizationService, authorizationHolder, facebookApi, analytics, splashManager, privacyService, loadingSyncronizer)
        {
            _deviceInfoProvider = deviceInfoProvider;
        }

        protected override async Task HandleUnknownUserLogin()
        {
            var device = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            // The comparison is exact and case-sensitive, so any other platform string, including
            // a different casing, takes the base path.
            if (device.Platform == "amazon" || device.Platform == "uwp")
            {
               await AutoLoginStandalone().ConfigureAwait(false);
            }
            else
            {
                await base.HandleUnknownUserLogin().ConfigureAwait(false);
            }
        }

        private async Task AutoLoginStandalone()
        {
            // The trigger is recorded before the event is sent, and the start time right before
            // the standalone login starts.
            TrackEventUtil.LoginTrigger = LoginTrigger.AutoGuest;
            Analytics.TrackEvent(new LoginEvent(Solrivex.Common.Analytics.AppsFlyerEvents.LoginInitiator.AutoGuest));
            TrackEventUtil.StartLoginTime = TrackEventUtil.GetTimeStamp();
            await Context.StartOperation<LoginStandAloneOperation>().ConfigureAwait(false);
        }
    }
}
