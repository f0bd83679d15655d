/*
 * Safe login wrapper around ReloginFacebookOperation that narrows which Facebook errors the base
 * class handles.
 */
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login
{
    public class SafeLoginFacebookOperation : SafeLoginOperation<ReloginFacebookOperation>
    {
        public SafeLoginFacebookOperation(bool initialize, IOperationContext context, IAnalyticsService analytics, IClientProperties clientProperties, IAuthorizationHolder authorizationHolder, IUserInfoHolder userInfoHolder, ILoginCounterStore loginNumberMeter, LoadingSyncronizer loadingSyncronizer, ILaunchOptionsStore launchOptionsStore, IAppsFlyerService appsFlyer)
            : base(initialize, context, analytics, clientProperties, authorizationHolder, userInfoHolder, loginNumberMeter, loadingSyncronizer, launchOptionsStore, appsFlyer)
        {
        }

        /// <summary>
        /// Returns false for user-cancel and relogin-cancel exceptions. The base class passes this
        /// check as the filter for its repeating Facebook handler. FConnectOperation catches
        /// FacebookReloginCancelledException coming out of this operation.
        /// </summary>
        protected override bool FacebookExceptionChecker(FacebookException ex)
        {
            return !(ex is FacebookUserCancelledException) && !(ex is FacebookReloginCancelledException);
        }
    }
}
