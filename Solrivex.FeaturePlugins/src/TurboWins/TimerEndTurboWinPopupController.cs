/*
 * Drives the popup shown when a turbo win booster's timer ends: it shows either the sum of earlier
 * turbo wins or a no-win mode, and offers a share checkbox when sharing applies. The back-to-game
 * button, the close button, an auto-close timer and the operation's back key all end in one
 * guarded close handler. That handler asks the server to collect the booster result, shares if
 * asked and stores the response in TurboWinHolder. When the response carries an updated user, it
 * refreshes user info and balance and shows the balance panel before completing the operation. The
 * skip timer lives from OnStart until OnStop.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.TurboWins.ClientEvents;
using Solrivex.Features.SkipAutoSpins;
using Solrivex.Features.TopPanel;
using Solrivex.Features.TurboWins;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using MetroLog;
using Pulse;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.TurboWins
{
    public class TimerEndTurboWinPopupController : OperationControllerBase<ShowTimerEndTurboWinPopupOperation, TimerEndTurboWinPopup>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(TimerEndTurboWinPopupController));
        
        private readonly TurboWinHolder _turboWinHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IAppSettings _appSettings;
        private readonly ISlotsApiService _slotsApiService;
        private readonly ISlotFeaturesApiService _slotFeaturesApiService;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly ITurboWinClientEvents _clientEvents;
        private readonly ILifetimeScope _lifetimeScope;
        
        /// <summary>
        /// Created in OnStart and disposed in OnStop; its TimerIsOver event closes the popup
        /// automatically.
        /// </summary>
        private IPopupSkipTimer _popupSkipTimer;
        /// <summary>
        /// Set by the first close request; later requests from the buttons, the timer or the back
        /// key return early, so the collect call is made once.
        /// </summary>
        private bool _collectClicked;

        public TimerEndTurboWinPopupController(TimerEndTurboWinPopup view, ShowTimerEndTurboWinPopupOperation operation, 
            TurboWinHolder turboWinHolder, ISharingManager sharingManager, IAppSettings appSettings, ISlotsApiService slotsApiService,
            ISlotFeaturesApiService slotFeaturesApiService, IAuthorizationHolder authorizationHolder, IClientProperties clientProperties,
            IBalanceUpdater balanceUpdater, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper, ITurboWinClientEvents clientEvents, ILifetimeScope lifetimeScope)
            : base(view, operation)
        {
            _turboWinHolder = turboWinHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
            _slotsApiService = slotsApiService;
            _slotFeaturesApiService = slotFeaturesApiService;
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _clientEvents = clientEvents;
            _lifetimeScope = lifetimeScope;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.BackToGameBtnClicked += act, act => View.BackToGameBtnClicked -= act, OnCloseBtnClicked);
            SetupEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);

            // The share checkbox is prepared only when sharing is enabled and IsStandAlone is
            // false; its initial state is the sharing manager's default.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone)
            {
                View.ShareChb_up_Sync();
                View.ShareChb.Down = _sharingManager.DefaultCheckState;
            }

            var booster = _turboWinHolder.TurboWinInfo?.Value?.Booster;

            // No booster, or a sum of zero or less, shows the no-win mode.
            if (booster != null && booster.SumOfPreviousTurboWins > 0)
            {
                View.Win_coins.Text = NumberFormatter.Format(_turboWinHolder.TurboWinInfo?.Value?.Booster.SumOfPreviousTurboWins ?? 0);
                View.Modes_win();
            }
            else
            {
                View.Modes_no_win();
            }
        }
        
        protected override void OnStart()
        {
            base.OnStart();
            // The container builds the timer with the view as its first constructor argument and
            // the holder's duration in milliseconds as its second.
            _popupSkipTimer = _lifetimeScope.Resolve<IPopupSkipTimer>(new PositionalParameter(0, View), new PositionalParameter(1, _turboWinHolder.DurationAppearingPopupBeforeAutoCloseInMs));
            _popupSkipTimer.TimerIsOver += OnTimerIsOver;
        }

        protected override void OnStop()
        {
            base.OnStop();
            
            // Guards against OnStop running when OnStart never created the timer.
            if (_popupSkipTimer != null)
            {
                _popupSkipTimer.TimerIsOver -= OnTimerIsOver;
                _popupSkipTimer.Dispose();
            }
        }
        
        /// <summary>
        /// The returned task is not awaited; the timer goes through the same guarded close path as
        /// the buttons.
        /// </summary>
        private void OnTimerIsOver()
        {
            OnCloseBtnClicked();
        }

        /// <summary>
        /// ShowTimerEndTurboWinPopupOperation also calls this public method from its back-key
        /// handler.
        /// </summary>
        public async Task OnCloseBtnClicked()
        {
            // The flag is set before the first await, so a second call made while the collect
            // request is pending returns at once.
            if (_collectClicked) return;
            _collectClicked = true;
            
            TurboWinsBoosterCollectResponse turboWinsAggregateInfo = null;

            try
            {
                var collectInfo = await _slotFeaturesApiService.TurboWinsBoosterResultCollected();
                turboWinsAggregateInfo = collectInfo;
            }
            catch (FailedToActivateTurboWinException)
            {
                Log.Warn("Turbo win booster is already expired");
                _clientEvents.TimerEndTurboWinPopup(ClientEvents.TimerEndTurboWinPopup.BoosterExpired);
            }
            catch (Exception e)
            {
                Log.Error("Turbo win booster collect failed", e);
            }

            // Sharing runs before UpdateTurboWinInfo because it reads the gift token and win sum
            // from the info currently held, and it runs whether or not the collect call succeeded.
            ShareIfNeeded();
            
            // The holder is updated even with a null response after a failed collect.
            _turboWinHolder.UpdateTurboWinInfo(turboWinsAggregateInfo);
            
            if (turboWinsAggregateInfo?.UpdatedUser != null)
            {
                // The user info refresh, balance resume and balance panel run through the view's
                // game context. The operation completes only after the panel's Show call has been
                // awaited, and this method returns before that happens.
                ContextMarshaller.MarshalAsync(View.Game, async () =>
                {
                    await _userInfoHolder.UpdateUserInfoSafe(turboWinsAggregateInfo.UpdatedUser.User)
                        .ConfigureAwait(false);
                    _balanceUpdater.ResumeUpdate(true);
                    // A missing BalanceDelta shows a change of 0; the panel is anchored at the
                    // centre of the back-to-game button.
                    await _dynamicBalancePanelHelper.Show(View.Parent, View.BackToGameBtn.GetNodeCenter(), turboWinsAggregateInfo.UpdatedUser.BalanceDelta ?? 0);
                    Operation.Complete(VoidType.Value);
                });
            }
            else
            {
                // Without an updated user there is no balance panel to show, so the operation
                // completes right away.
                Operation.Complete(VoidType.Value);
            }
        }

        public void ShareIfNeeded()
        {
            // The sharing.shareOnClose client property defaults to true; when it is false, nothing
            // is shared on close.
            if (_clientProperties.Get("sharing.shareOnClose", true))
            {
                // All three must hold: a gift token exists, the share checkbox is ticked, and the
                // sum of earlier turbo wins is above zero; a sum of 0 shares nothing.
                if (_turboWinHolder.TurboWinInfo?.Value?.Booster?.GiftToken != null &&
                    View.SharingChecked &&
                    _turboWinHolder.TurboWinInfo.Value.Booster.SumOfPreviousTurboWins > 0)
                {
                    // The app-wide sharing setting is switched on before the share request is
                    // made.
                    _appSettings.Sharing = true;
                    _sharingManager.ShareTurboWin(_turboWinHolder.TurboWinInfo.Value.Booster.GiftToken);
                }
            }
        }
    }
}
