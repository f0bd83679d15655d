/*
 * Runs the side-bet win popup. On initialization it wires the close and OK buttons to one collect
 * handler, shows the won amount and shows or hides the sharing checkbox. Start and stop report
 * displayed and closed events tagged with the active machine id. Collecting applies the reward's
 * updated user, resumes the coin balance animation from the OK button and closes the view after
 * timed waits. It then completes the operation and shares the prize if the box was ticked. The
 * _willBeCompleted flag and Operation.IsCompleted together make repeat clicks or back-key presses
 * return early.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.SideBet.ClientEvents;
using Solrivex.Features.Common;
using Pulse;
using Pulse.Components;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    public class SideBetWinPopupController : OperationControllerBase<SideBetWinPopupOperation, SideBetWinPopupView>
    {
        private readonly ISideBetClientEvents _clientEvents;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAppState _appState;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        /// <summary>
        /// Set at the start of collection, because Operation.IsCompleted only turns true after
        /// CloseView. Without it, a second click during the awaits would apply the reward again.
        /// </summary>
        private bool _willBeCompleted;

        public SideBetWinPopupController(SideBetWinPopupView view, SideBetWinPopupOperation operation, ISideBetClientEvents clientEvents, IBalanceUpdater balanceUpdater, IUserInfoHolder userInfoHolder, IAppState appState, IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager):
            base(view, operation)
        {
            _clientEvents = clientEvents;
            _balanceUpdater = balanceUpdater;
            _userInfoHolder = userInfoHolder;
            _appState = appState;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync()
                      .ConfigureAwait(false);

            // Both buttons run CollectClicked, so closing the popup either way collects the
            // reward.
            SetupEventHandler(act => View.closeBtnClicked += act,
                                      act => View.closeBtnClicked -= act,
                                      CollectClicked);

            SetupEventHandler(act => View.okBtnClicked += act,
                                      act => View.okBtnClicked -= act,
                                      CollectClicked);

            View.WinCoinsText.Text = NumberFormatter.Format(Operation.Reward.UpdatedUser.BalanceDelta, 2);

            // The checkbox appears only outside stand-alone mode and when the gift token is not
            // null or blank. Otherwise it stays hidden, and its Down state is read later by
            // ShareIfNeeded.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // If there is no active machine, ?. yields null and the tag is just "machine_id:".
            _clientEvents.PopupEvent(SideBetPopupName.WinPopup, SideBetPopupEventValue.Displayed, "machine_id:" + _appState.ActiveMachine?.Id);
        }

        protected override void OnStop()
        {
            base.OnStop();
            _clientEvents.PopupEvent(SideBetPopupName.WinPopup, SideBetPopupEventValue.Closed, "machine_id:" + _appState.ActiveMachine?.Id);
        }

        public async Task CollectClicked()
        {
            if (Operation.IsCompleted || _willBeCompleted)
            {
                return;
            }

            _willBeCompleted = true;

            // The updated user is applied and awaited before the coin animation resumes and before
            // the view closes.
            await _userInfoHolder.UpdateUserInfoSafe(Operation.Reward.UpdatedUser.User)
                                 .ConfigureAwait(false);

            _balanceUpdater.ResumeUpdateWithCoin(View.OkBtn.GetNodeCenter(), CoinType.Spiral);

            // ContinueWith with an async lambda gives a Task<Task>. Awaiting it only waits until
            // the lambda reaches its first await, so CollectClicked can return while sharing is
            // still running.
            await CloseView().ContinueWith(async _ =>
            {
                // Completion happens only after both CloseView waits and the hide mode, so the
                // operation outlives the visible popup.
                Operation.Complete(VoidType.Value);

                await ShareIfNeeded();
            })
            .ConfigureAwait(false);
        }

        public async Task ShareIfNeeded()
        {
            // Same mode check as at initialization, but here the token only has to be non-null.
            if (!_authorizationHolder.IsStandAlone && Operation.Reward?.GiftToken != null)
            {
                if (View.SharingChecked)
                {
                    // Ticking the box also turns on the app-wide Sharing setting before the share
                    // call.
                    _appSettings.Sharing = true;
                    // A null balance delta is shared as 0.
                    var sum = Operation.Reward.UpdatedUser.BalanceDelta ?? 0;
                    _clientEvents.PopupEvent(SideBetPopupName.WinPopup, SideBetPopupEventValue.StartSharing);

                    await _sharingManager.ShareSideBetPrize(Operation.Reward.GiftToken, sum)
                                         .ConfigureAwait(false);
                }
            }
        }

        private async Task CloseView()
        {
            // The view pauses for a wait of 300 before the hide mode and 500 after it. The second
            // wait holds completion back until the hide has had that time.
            await GameTimer.Wait(300)
                           .ConfigureAwait(false);

            View.Modes_hide();

            await GameTimer.Wait(500)
                           .ConfigureAwait(false);
        }
    }
}
