/*
 * Runs the level-up popup once its operation has handed it the level data through Setup.
 * OnInitializeAsync reads _games and _levelConfig, so Setup must run before it. Initialization
 * logs each machine, fills the view using the VIP level-up multiplier, and sends both the collect
 * and the close button to the same handler. It can also show a sharing checkbox and start an
 * auto-close timer. Collecting shares if the box is ticked, restarts the balance updater with a
 * coin effect from the button, waits, then completes the operation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Facebook.Common;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class LevelUpController : OperationControllerBase<LevelUpPopupOperation, LevelUpPopup>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ILevelUpClientEvents _levelUpClientEvents;
        private readonly IVipManager _vipManager;
        /// <summary>
        /// Set only by Setup, which fills these and the flag, delay and availability fields below.
        /// </summary>
        private LevelConfigDTO _levelConfig;
        private IList<Machine> _games;
        private LevelUpGift _levelUpGift;

        private readonly IFbLogger _fbLogger;

        private bool _closeAfterDelay;

        /// <summary>
        /// Auto-close delay in milliseconds, read from client properties by LevelUpPopupOperation
        /// (default 5000).
        /// </summary>
        private int _delayMilliseconds;

        private bool _isHigherBetsAvailable;

        public LevelUpController(LevelUpPopup view, LevelUpPopupOperation operation, IBalanceUpdater balanceUpdater,
            IAppSettings appSettings, ISharingManager sharingManager, IAuthorizationHolder authorizationHolder,
            ILevelUpClientEvents levelUpClientEvents, IVipManager vipManager, IFbLogger fbLogger) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
            _levelUpClientEvents = levelUpClientEvents;
            _vipManager = vipManager;
            _fbLogger = fbLogger;
        }


        protected override async Task OnInitializeAsync()
        {
            foreach (var machine in _games)
            {
                _fbLogger.LogAchievement("machine", machine.Id);
            }

            // The LevelUp benefit is a multiplier that SetLevel divides the shown bonus by, so 1
            // means no VIP bonus.
            var vipBenefits = await _vipManager.GetBenefits().ConfigureAwait(false);
            var benefit = vipBenefits.GetBenefit(VipBenefit.LevelUp);

            View.SetLevel(_levelConfig, benefit);
            // A missing contribution value is shown as 0 loyalty points.
            View.SetLoyaltyPoints(_levelConfig.ContributionPoints ?? 0);
            View.SetHigherBetAvailable(_isHigherBetsAvailable);

            SetupEventHandler(
                i => View.collectBtnClicked += i,
                i => View.collectBtnClicked -= i,
                CollectClicked, true);

            // Close goes through CollectClicked as well, so dismissing the popup still shares,
            // restarts the balance with coins and completes, just like collecting.
            SetupEventHandler(
                i => View.closeBtnClicked += i,
                i => View.closeBtnClicked -= i,
                CollectClicked, true);

            // Same condition as ShareIfNeeded, so the checkbox only appears when ticking it can
            // lead to a share.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _levelUpGift != null)
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);

            // Not awaited, so initialization finishes while the timer runs in the background.
            if (_closeAfterDelay)
                CloseAfterDelay().ConfigureAwait(false);
        }

        public void Setup(IList<Machine> games, LevelConfigDTO levelConfig, LevelUpGift levelUpGift, int delay, bool closeAfterDelay = false, bool isHigherBetsAvailable = false)
        {
            _games = games;
            _levelConfig = levelConfig;
            _levelUpGift = levelUpGift;
            _closeAfterDelay = closeAfterDelay;
            _delayMilliseconds = delay;
            _isHigherBetsAvailable = isHigherBetsAvailable;
        }

        /// <summary>
        /// Sharing is awaited first, so the share request is sent before the balance resumes and
        /// the popup completes.
        /// </summary>
        private async Task CollectClicked()
        {
            await ShareIfNeeded().ConfigureAwait(false);
            _balanceUpdater.ResumeUpdateWithCoin(View.GetCollectPosition(), CoinType.Spiral);
            // Completion is held back 700 ms after the coin effect starts.
            await GameTimer.Wait(700).ConfigureAwait(false);

            Operation.Complete(LevelUpResult.Empty);
        }

        /// <summary>
        /// Public because LevelUpPopupOperation also calls it when the back key closes the popup.
        /// </summary>
        public async Task ShareIfNeeded()
        {
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _levelUpGift != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    _levelUpClientEvents.SharingInitiated(LevelUpSharingType.LevelUp, LevelUpSharingInitiator.Popup, LevelUpSharingMode.Default);
                    await _sharingManager.ShareLevelUp(_levelUpGift.Level, _levelUpGift.Gift.Id).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Restarts the balance updater without a coin effect, which covers exits such as the back
        /// key where CollectClicked never runs.
        /// </summary>
        protected override void OnStop()
        {
            _balanceUpdater.ResumeUpdate();
        }

        /// <summary>
        /// Clicks collect through the view so the timeout takes the same path as a tap, and skips
        /// it if the operation already completed.
        /// </summary>
        private async Task CloseAfterDelay()
        {
            await GameTimer.Wait(_delayMilliseconds).ConfigureAwait(false);

            if (!Operation.IsCompleted)
                View.ClickCollectButton();
        }
    }
}
