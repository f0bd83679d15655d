/*
 * Runs the progressive jackpot win popup. Setup must store the win info before OnInitialize runs.
 * OnInitialize logs the display event, wires the collect and share handlers, picks the tier state
 * from the jackpot name and shows the win amount. Collecting logs analytics, shares if the
 * checkbox allows it, starts the coin animation into the balance, waits, and then completes the
 * operation. ShareIfNeeded is public so the owning operation can also share when the popup is
 * closed with the back key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class ProgressiveJackpotWinController : OperationControllerBase<ProgressiveJackpotWinOperation, ProgressiveJackpotWinView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        /// <summary>
        /// This stays null until Setup runs, and OnInitialize dereferences it without a check.
        /// </summary>
        private ProgressiveJPShortInfo _winInfo;

        public ProgressiveJackpotWinController(
            ProgressiveJackpotWinView view, 
            ProgressiveJackpotWinOperation operation, 
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            IBalanceUpdater balanceUpdater,
            IProgressiveJackpotClientEvents progressiveJackpotClientEvents)
            : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _balanceUpdater = balanceUpdater;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        public void Setup(ProgressiveJPShortInfo winInfo)
        {
            _winInfo = winInfo;
        }

        protected override void OnInitialize()
        {
            _progressiveJackpotClientEvents.WinPopup(JackpotWinEventValue.Displayed);

            // Each handler is registered with both its subscribe and its unsubscribe delegate.
            SetupEventHandler(arg => View.CollectBtnClicked += arg,
                arg => View.CollectBtnClicked -= arg,
                CollectClicked);

            SetupActionEventHandler(act => View.ShareCheckboxClicked += act,
                act => View.ShareCheckboxClicked -= act,
                ShareCheckboxClicked);

            // The jackpot name is matched against each tier's enum description. If none of them
            // match, no win state is synced.
            if (_winInfo.JpName == EnumEx.GetDescription(JackpotType.Minor))
            {
                // Minor
                View.WinStates_minor_Sync(true);
            }
            else if (_winInfo.JpName == EnumEx.GetDescription(JackpotType.Major))
            {
                // Major
                View.WinStates_major_Sync(true);
            }
            else if (_winInfo.JpName == EnumEx.GetDescription(JackpotType.Grand))
            {
                // Grand
                View.WinStates_grand_Sync(true);
            }

            // A null win amount is displayed as 0.
            View.WinText.Text = NumberFormatter.Format(_winInfo.CurrentUserWin ?? 0, 2);

            // Hide sharing in standalone mode or when there is nothing to share
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(_winInfo.GiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareCheckbox.Hidden = true;
            }
        }

        private void ShareCheckboxClicked()
        {
            // Only logs the new checkbox state; the actual share happens later, on collect or on
            // close.
            if (View.SharingChecked)
            {
                _progressiveJackpotClientEvents.WinPopup(JackpotWinEventValue.EnableSharing);
                return;
            }

            _progressiveJackpotClientEvents.WinPopup(JackpotWinEventValue.DisableSharing);
        }

        private async Task CollectClicked()
        {
            _progressiveJackpotClientEvents.WinPopup(JackpotWinEventValue.Collected);

            // Sharing runs before the balance update and the wait, so it uses the checkbox state
            // at the moment of the click.
            ShareIfNeeded();
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.Spiral);

            // let view animate for some time
            await GameTimer.Wait(1000).ConfigureAwait(false);

            // Completion comes only after the wait, so the popup stays up while the coin animation
            // plays.
            Operation.Complete(VoidType.Value);
        }

        public void ShareIfNeeded()
        {
            if (!_authorizationHolder.IsStandAlone) // Hide sharing for standalone
            {
                // A share needs both a gift id and a checked box, and the Sharing setting is
                // turned on before the share call.
                if (_winInfo?.GiftId != null && View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    _sharingManager.ShareProgressiveJackpot(_winInfo.GiftId, _winInfo.JpName, _winInfo.CurrentUserWin.GetValueOrDefault());
                }
            }
        }
    }
}
