/*
 * Shows the contest win popup and handles collecting its prize. The operation hands the contest
 * result to the controller after creating it. The controller then loads the VIP prize bonus, fills
 * the view, and may show a sharing checkbox and queue a leaderboard toast. On start it creates a
 * skip timer, and when the timer expires it runs the same path as the collect button. One-shot
 * flags stop the collect sequence from running twice and make sharing happen at most once, whether
 * it is triggered by collect, the timer or the back key.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.Toasts;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Features.Toasts;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;

namespace Solrivex.Features.Contests.UI
{
    public class ContestWinPopupOperation : PopupOperation<ContestWinPopupController, ContestWinPopup, VoidType>
    {
        private readonly UserContestHistoryDTO _result;
        private readonly IClientProperties _clientProperties;

        public ContestWinPopupOperation(UserContestHistoryDTO result, IOperationContext context,  IControllerFactory controllerFactory, IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _result = result;
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// The result is pushed to the controller right after the base creates it, and the
        /// controller's initialization reads it from its field.
        /// </summary>
        protected override void InitControllerAndView(out ContestWinPopupController controller, out ContestWinPopup view)
        {
            base.InitControllerAndView(out controller, out view);
            controller.SetContestResult(_result);
        }

        /// <summary>
        /// The back key closes an open popup, sharing first when the sharing.shareOnClose property
        /// is true (default true). It reports the key as handled even when the popup is already
        /// completed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                if (_clientProperties.Get("sharing.shareOnClose", true))
                {
                    Controller.ShareIfNeeded();
                }
                Complete(VoidType.Value);
            }

            return true;
        }
    }

    public class ContestWinPopupController : OperationControllerBase<ContestWinPopupOperation, ContestWinPopup>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IClientProperties _clientProperties;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IToastShower _toastShower;
        private readonly IAnalyticsService _analytics;
        private readonly IVipManager _vipManager;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private readonly IContestManager _featureManager;
        private UserContestHistoryDTO _contestResult;
        private readonly ILifetimeScope _lifetimeScope;
        private IPopupSkipTimer _popupSkipTimer;
        /// <summary>
        /// _collectClicked stops repeated presses and the timer from running the collect sequence
        /// twice. _shareHandled makes sharing one-shot across the back key and collect paths.
        /// </summary>
        private bool _collectClicked;
        private bool _shareHandled;

        public ContestWinPopupController(ContestWinPopup view, ContestWinPopupOperation operation, IBalanceUpdater balanceUpdater, IAppSettings appSettings, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IClientProperties clientProperties, IUserInfoHolder userInfoHolder, IToastShower toastShower, IAnalyticsService analytics, IVipManager vipManager, IOrientationConfiguration orientationConfiguration, IContestManager featureManager, ILifetimeScope lifetimeScope) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _appSettings = appSettings;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _clientProperties = clientProperties;
            _userInfoHolder = userInfoHolder;
            _toastShower = toastShower;
            _analytics = analytics;
            _vipManager = vipManager;
            _orientationConfiguration = orientationConfiguration;
            _featureManager = featureManager;
            _lifetimeScope = lifetimeScope;
        }

        public void SetContestResult(UserContestHistoryDTO res) => _contestResult = res;

        protected override async Task OnInitializeAsync()
        {
            SetupEventHandler(act => View.greatBtnClicked += act, act => View.greatBtnClicked -= act, GreatClicked, true);
            VipBenefits benefits = await _vipManager.GetBenefits().ConfigureAwait(false);
            // The prize bonus benefit becomes the view's percent multiplier, which the view uses
            // to split the balance prize into base coins and bonus.
            View.SetContestResult(_contestResult, benefits.GetBenefit(VipBenefit.PrizeBonus));

            // The checkbox appears only when sharing is enabled, the session is not stand-alone
            // and the result carries a social gift token. These are the same conditions
            // ShareIfNeeded checks before sharing.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone)
            {
                if (_contestResult.SocialGiftToken != null)
                {
                    View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
                }
            }

            // The leaderboard toast is queued only outside portrait orientation, and only when
            // ContestLeaderboardEnabled passes.
            if (!_orientationConfiguration.IsPortrait)
            {
                if (ContestLeaderboardEnabled(_contestResult))
                {
                    _toastShower.QueryToast(new ContestEndedLeaderboardToast(_contestResult));
                }
            }
        }

        protected override async Task OnStartAsync()
        {
            await base.OnStartAsync().ConfigureAwait(false);
            // The timer is resolved from the container with the view and the feature's auto-close
            // delay in milliseconds as positional arguments 0 and 1. It is created on start, not
            // during initialization.
            _popupSkipTimer = _lifetimeScope.Resolve<IPopupSkipTimer>(new PositionalParameter(0, View),
                new PositionalParameter(1, _featureManager.DurationAppearingPopupBeforeAutoCloseInMs));
            _popupSkipTimer.TimerIsOver += OnTimerIsOver;
        }

        private void OnTimerIsOver()
        {
            GreatClicked();
        }

        /// <summary>
        /// All four must hold: leaderboard points are present, features.contestLeaderboards.enabled
        /// is true (default true), the social id is not blank, and the level is at least
        /// contestLeaderboards.minLevel (default 200). For example, under the defaults a level 150
        /// user never gets the toast.
        /// </summary>
        private bool ContestLeaderboardEnabled(UserContestHistoryDTO userContestHistory)
        {
            return userContestHistory.LeaderBoardPoints != null
                   && _clientProperties.Get<bool>("features.contestLeaderboards.enabled", true)
                   && !string.IsNullOrWhiteSpace(_userInfoHolder.User.EffectiveSocialId)
                   && _userInfoHolder.User.Level >= _clientProperties.Get<int>("contestLeaderboards.minLevel", 200);
        }

        protected override void OnStart()
        {
            base.OnStart();
            _analytics.TrackEvent(new ContestWinEvent());
        }

        /// <summary>
        /// Shares first, logs the click, starts the coin fly from the collect button, then waits
        /// 800 ms via GameTimer before completing.
        /// </summary>
        private async Task GreatClicked()
        {
            if (_collectClicked) return;
            _collectClicked = true;

            ShareIfNeeded();

            _analytics.TrackEvent(new ContestCollectClickEvent(_contestResult.ContestId));

            _balanceUpdater.ResumeUpdateWithCoin(View.CollectPosition);

            await GameTimer.Wait(800).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Balance updates resume on stop however the popup closed. The timer exists only if
        /// OnStartAsync ran, hence the null check.
        /// </summary>
        protected override void OnStop()
        {
            _balanceUpdater.ResumeUpdate(true);
            if (_popupSkipTimer != null)
            {
                _popupSkipTimer.TimerIsOver -= OnTimerIsOver;
                _popupSkipTimer.Dispose();
            }
        }

        /// <summary>
        /// Public so the operation's back-key path can share too. The flag is set on the first
        /// call, even when the conditions fail and nothing is shared.
        /// </summary>
        public void ShareIfNeeded()
        {
            if (_shareHandled) return;
            _shareHandled = true;
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _contestResult != null)
            {
                if (_contestResult.SocialGiftToken != null)
                {
                    if (View.SharingChecked)
                    {
                        _appSettings.Sharing = true;
                        // The share task is not awaited, so closing goes on without waiting for
                        // it.
                        ShareContest(_sharingManager, _contestResult);
                    }
                }
            }
        }

        private static Task ShareContest(ISharingManager sharingManager, UserContestHistoryDTO contestResult)
        {
            // A missing team config becomes an empty team name.
            string team = contestResult.TeamConfig != null ? contestResult.TeamConfig.Name : "";

            return sharingManager.ShareContest(contestResult.ContestName, contestResult.Type, team,
                contestResult.BalancePrize.GetValueOrDefault(), contestResult.Place, contestResult.SocialGiftToken);
        }
    }
}
