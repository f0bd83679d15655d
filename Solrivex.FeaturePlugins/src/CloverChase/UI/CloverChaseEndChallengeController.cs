/*
 * Drives the end-of-challenge popup. It shows total winnings and total bonus, each summed from the
 * state passed to Setup, and may raise a share checkbox. Collection runs on a button click or when
 * the skip timer expires. Setup must be called before OnInitialize, because OnInitialize reads
 * _state without a null check. Collection reports the event, shares if the box is checked, waits
 * for the end-bonus operation, refreshes celebrate gifts and then completes the operation.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;
using Solrivex.FeaturePlugins.CloverChase.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Network.Api.LuckyCloverChase.Dto;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndChallengeController : OperationControllerBase<CloverChaseEndChallengeOperation, CloverChaseEndChallengeView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;
        /// <summary>
        /// Set through Setup, not the constructor, and read by OnInitialize and ShareIfNeeded.
        /// </summary>
        private LuckyCloverChaseConfigAndStateResponse _state;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ICloverChaseService _cloverChaseService;
        private readonly IAppState _appState;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IAppSettings _appSettings;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly ILifetimeScope _lifetimeScope;

        private IPopupSkipTimer _popupSkipTimer;
        /// <summary>
        /// Stops the button and the timer from both running collection.
        /// </summary>
        private bool _collectClicked;

        public CloverChaseEndChallengeController(CloverChaseEndChallengeView view, CloverChaseEndChallengeOperation operation, IBalanceUpdater balanceUpdater, ICloverChaseClientEvents cloverChaseClientEvents,
            IFlowCoordinator flowCoordinator, IAppState appState, ICloverChaseService cloverChaseService,
            IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IAppSettings appSettings,
            ICelebrateWithFriendsService celebrateWithFriendsService, ILifetimeScope lifetimeScope)
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _flowCoordinator = flowCoordinator;
            _cloverChaseClientEvents = cloverChaseClientEvents;
            _cloverChaseService = cloverChaseService;
            _appState = appState;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _lifetimeScope = lifetimeScope;
        }

        protected override void OnInitialize()
        {
            _cloverChaseClientEvents.RewardChallenge(CloverRewardValue.Displayed);

            base.OnInitialize();
            SetupEventHandler(
                act => View.awesomeBtnClicked += act,
                act => View.awesomeBtnClicked -= act,
                CollectClicked
            );

            // A null WonByRound gives 0. For example, [120.4, 80.1] sums to 200.5. Math.Round uses
            // round-half-to-even by default, so 200.5 displays as 200, not 201.
            double totalWon = 0;

            if (_state.WonByRound != null)
            {
                foreach (var win in _state.WonByRound)
                {
                    totalWon += win;
                }
            }
            
            View.WinTxt.Text = NumberFormatter.Format(Math.Round(totalWon));

            // The bonus total is built the same way from RewardAmount; a null list shows 0.
            double totalBonus = 0;

            if (_state.RewardAmount != null)
            {
                foreach (var reward in _state.RewardAmount)
                {
                    totalBonus += reward;
                }
            }

            View.FsCount.Text = NumberFormatter.Format(Math.Round(totalBonus));

            // The share checkbox is raised only when sharing is enabled and the session is not
            // standalone.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone)
            {
                View.ShareChb_up();
            }
        }


        protected override void OnStart()
        {
            base.OnStart();

            // The timer is resolved from the lifetime scope with the view and the service's
            // auto-close duration passed as positional constructor arguments. When it expires,
            // collection runs as if the button had been clicked.
            _popupSkipTimer = _lifetimeScope.Resolve<IPopupSkipTimer>(new PositionalParameter(0, View), new PositionalParameter(1, _cloverChaseService.DurationAppearingPopupBeforeAutoCloseInMs));
            _popupSkipTimer.TimerIsOver += OnTimerIsOver;
        }

        private void OnTimerIsOver()
        {
            CollectClicked();
        }

        protected override void OnStop()
        {
            base.OnStop();

            // The timer is null if OnStart never ran, so it is unsubscribed and disposed only when
            // it was created.
            if (_popupSkipTimer != null)
            {
                _popupSkipTimer.TimerIsOver -= OnTimerIsOver;
                _popupSkipTimer.Dispose();
            }
        }
        
        private async Task CollectClicked()
        {
            // The flag is never reset, so collection runs at most once per controller.
            if (_collectClicked) return;
            _collectClicked = true;

            _cloverChaseClientEvents.RewardChallenge(CloverRewardValue.Collected);

            // Sharing finishes before the end-bonus operation starts.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            await Operation.Context.StartOperation<CloverChaseEndBonusOperation>().ConfigureAwait(false);

            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);

            // Complete is reached only after the bonus operation and the gift refresh both finish;
            // an exception in an earlier step skips it.
            Operation.Complete(VoidType.Value);
        }

        public async Task CelebrateWithFriendsIfNeeded()
        {
            // Gifts are refreshed only when sending notifications is possible.
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, true).ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
        {
            // In standalone mode, or without a gift token, nothing is sent, not even the
            // StartSharing event.
            if (_authorizationHolder.IsStandAlone || _state?.GiftToken == null)
            {
                return;
            }

            _cloverChaseClientEvents.RewardChallenge(CloverRewardValue.StartSharing);

            // Same sum as the displayed win total, but without rounding.
            var totalWon = 0d;
            if (_state.WonByRound != null)
            {
                foreach (var win in _state.WonByRound)
                {
                    totalWon += win;
                }
            }

            // The Sharing setting is set before the share call starts.
            _appSettings.Sharing = true;
            await _sharingManager.ShareCloverChase(totalWon, _state.GiftToken);
        }

        public void Setup(LuckyCloverChaseConfigAndStateResponse state)
        {
            _state = state;
        }
    }
}
