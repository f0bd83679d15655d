/*
 * Drives the popup shown when a fishing round is completed; it displays the reward and closes on a
 * button press or after a fixed time. Initialization plays the show animation and signals the
 * operation's display wait once that animation's duration has passed. It also wires both buttons
 * to the collect handler, decides whether to offer the share checkbox and starts the auto-hide
 * timer. The shared cancellation token source guards the collect handler, so whichever of the
 * buttons or the timer arrives first runs it and any later arrival returns. Collecting animates
 * the reward into the balance, resumes balance updates, optionally shares, hides the popup and
 * completes the operation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.FeaturePlugins.Fishing.Operations;
using Solrivex.Features.TopPanel;
using MetroLog;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public class FishingRoundCompletedController : FishingRewardPopupController<FishingRoundCompletedOperation, FishingPopupsroundCompletedPopupViewBase>
    {
        private readonly IAppSettings _appSettings;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly ISharingManager _sharingManager;
        private CancellationTokenSource _cancellationTokenSource;
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<FishingRoundCompletedController>();

        public FishingRoundCompletedController(
            FishingPopupsroundCompletedPopupViewBase view,
            FishingRoundCompletedOperation operation,
            DynamicBalancePanelHelper dynamicBalancePanelHelper,
            IBalanceUpdater balanceUpdater,
            Services.IFishingClientEvents fishingClientEvents,
            IAuthorizationHolder authorizationHolder,
            ISharingManager sharingManager,
            IAppSettings appSettings)
            : base(view, operation, fishingClientEvents)
        {
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _appSettings = appSettings;
        }

        protected override string EventName => "round_reward";

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            View.CoinsText.Text = NumberFormatter.Format(Operation.Reward);

            // The duration is read from the show state's enter action, which must be an
            // AbstractIntervalAction or the cast throws.
            var showDuration = ((AbstractIntervalAction)View.Modes.StateMachine.GetChildState("modes_show").EnterAction).Duration;
            View.Modes_modes_show();
            // WaitForDisplay is resolved by a timer rather than by awaiting the state change;
            // TrySetResult ignores any second resolution.
            GameTimer.Wait(showDuration).ContinueWith(x => Operation.WaitForDisplay.TrySetResult(VoidType.Value)).FireAndForget(_logger);

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCollectClicked);
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCollectClicked);

            // Sharing is offered only when the manager is enabled, the app is not standalone and
            // the operation has a non-blank token; in every other case the checkbox is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Token))
            {
                View.ShareChb_up();
                View.ShareChb.Down = _sharingManager.DefaultCheckState;
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            // This source must exist before either button can be pressed, because OnCollectClicked
            // reads it directly.
            _cancellationTokenSource = new CancellationTokenSource();
            AutoHide(_cancellationTokenSource.Token).FireAndForget(_logger);
        }

        private async Task AutoHide(CancellationToken cancellationToken)
        {
            await GameTimer.Wait(FishingConstants.DefaultPopupShowTime);
            // Cancellation is set once collect has already run, so a timer expiring afterwards
            // does nothing.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            await OnCollectClicked();
        }

        public async Task OnCollectClicked()
        {
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            // Cancelled before the first await, so a second click during the balance animation
            // sees the request and returns.
            _cancellationTokenSource.Cancel();
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), Operation.Reward);
            // Balance updates resume only after the panel animation finishes.
            _balanceUpdater.ResumeUpdate();

            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }

            await View.Modes.SendEventAndWait("modes_hide");
            Operation.Complete(VoidType.Value);
        }

        private async Task ShareIfNeeded()
        {
            _appSettings.Sharing = true;

            await _sharingManager.ShareFishingRoundReward(Operation.Token, Operation.Reward);
        }
    }
}
