/*
 * Logs the user out by running a fresh login flow. Relogin clears privacy consent, announces that
 * a relogin has started, runs SafeLoginOperation over LoginOperation, and announces completion
 * even if that login throws. The game timer pulser is switched off as soon as this operation is
 * constructed, before Relogin runs. As a back handler it returns false, so it does not claim the
 * back key.
 */
using Facebook.Common;
using Facebook.Common.Exceptions;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.LoadingScreen;
using Solrivex.Features.Privacy.Services;
using System.Threading.Tasks;

namespace Solrivex.Features.Login
{
    public class LogoutOperation : ReloginOperation, IBackHandler
    {
        private readonly IFacebookApi _facebookApi;
        private readonly IPrivacyService _privacyService;
        private readonly GameTimerPulser _gameTimerPulser;
        private readonly ILoadingScreenManager _loadingScreenManager;
        private readonly IReloginNotificationService _reloginNotificationService;
        private readonly IFlowCoordinator _flowCoordinator;

        public LogoutOperation(
            IOperationContext context,
            IUserInfoHolder userInfoHolder,
            IAuthorizationHolder authorizationHolder,
            IAppState appState,
            IFacebookApi facebookApi,
            IAuthState authState,
            IPrivacyService privacyService,
            GameTimerPulser gameTimerPulser,
            ILoadingScreenManager loadingScreenManager,
            IFlowCoordinator flowCoordinator,
            LoadingSyncronizer loadingSyncronizer,
            IReloginNotificationService reloginNotificationService)
            : base(context, userInfoHolder, authorizationHolder, appState, authState, loadingSyncronizer)
        {
            _gameTimerPulser = gameTimerPulser;
            _facebookApi = facebookApi;
            _privacyService = privacyService;
            _loadingScreenManager = loadingScreenManager;
            // Set in the constructor rather than in Relogin, so it takes effect as soon as the
            // operation is created.
            _gameTimerPulser.Active = false;
            _flowCoordinator = flowCoordinator;
            _reloginNotificationService = reloginNotificationService;
        }

        protected override async Task Relogin()
        {
            // Cleared before the login starts, so the new login runs without the previously given
            // consent.
            _privacyService.ResetConsent();
            // Paired with OnReloginCompleted in the finally, so listeners never stay in relogin.
            _reloginNotificationService.OnReloginStarted();
            try
            {
            // The returned value is not used; the await matters for ordering and for letting
            // exceptions pass through the finally block.
            var logoutOperation = await Context.StartOperation<SafeLoginOperation<LoginOperation>>().ConfigureAwait(false);
            }
            finally
            {
                _reloginNotificationService.OnReloginCompleted();
            }
        }

        public bool HandleBackKey()
        {
            return false;
        }
    }
}
