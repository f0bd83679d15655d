/*
 * Three popup controllers: an after-purchase popup, a better-luck popup with a single OK button,
 * and a compensation popup that pays out and may share. Each sends a Displayed analytics event
 * before base initialization, then sets up its view. Each completes its operation with
 * VoidType.Value when dismissed. Button handlers are attached in OnStart and detached in OnStop,
 * except the collect handler, which is handed to SetupEventHandler with matching add and remove
 * delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.PersonalOffers.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class  BuzzerBoosterAfterPurchasePopupController : OperationControllerBase<BuzzerBoosterAfterPurchasePopupOperation, BuzzerBoosterAfterPurchasePopupView>
    {
        private readonly IBuzzerBoosterService _buzzerBoosterService;
        private readonly ClientEvents.IBuzzerBoosterClientEvents _clientEvents;

        public BuzzerBoosterAfterPurchasePopupController(BuzzerBoosterAfterPurchasePopupView view, BuzzerBoosterAfterPurchasePopupOperation operation, IBuzzerBoosterService buzzerBoosterService, ClientEvents.IBuzzerBoosterClientEvents clientEvents) : base(view, operation)
        {
            _buzzerBoosterService = buzzerBoosterService;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            _clientEvents.AfterPurchasePopup(ClientEvents.BuzzerAfterPurchaseEventValue.Displayed);
            base.OnInitialize();

            // Takes the first extra purchase item typed "buzzer_booster_config". When there is
            // none, the timer text keeps whatever the view already had.
            var buzzerBoosterPurchase = Operation.FinishedPurchase.PurchaseTransaction.ExtraPurchaseItems.FirstOrDefault(item => item.Type == "buzzer_booster_config");
            if (buzzerBoosterPurchase != null)
            {
                // The durationInSeconds value is read as whole seconds; for example, 3600 gives a
                // one-hour TimeSpan, which FormatFeatureTimer then renders.
                var duration = TimeSpan.FromSeconds(buzzerBoosterPurchase.TryGetExtraParam<int>("durationInSeconds", 1));
                View.TimerTxt.Text = duration.FormatFeatureTimer();
            }

            // The button and mode animations depend on whether a booster is already active. With
            // no active booster the popup uses startBtn_up and Modes_show; with an active one it
            // uses the up2 and confirm variants.
            if(_buzzerBoosterService.ActiveBoosterInfo?.Value==null)
            {
                View.startBtn_up();
                View.Modes_show();
            }
            else
            {
                View.startBtn_up2();
                View.Modes_show_confirm();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.closeBtnClicked += OnCloseBtnClicked;
            // Start and close share one handler, so either button only closes the popup.
            View.startBtnClicked += OnCloseBtnClicked;
        }

       

        protected override void OnStop()
        {
            base.OnStop();
            View.closeBtnClicked -= OnCloseBtnClicked;
            View.startBtnClicked -= OnCloseBtnClicked;
        }

        public void OnCloseBtnClicked()
        {
            // Completes first and logs Closed afterwards, the reverse of the better-luck
            // controller's order.
            Operation.Complete(VoidType.Value);
            _clientEvents.AfterPurchasePopup(ClientEvents.BuzzerAfterPurchaseEventValue.Closed);
        }
    }

    public class BuzzerBoosterBetterLuckNextTimePopupController : OperationControllerBase<BuzzerBoosterBetterLuckNextTimePopupOperation, BuzzerBoosterBetterLuckNextTimePopupView>
    {
        private readonly ClientEvents.IBuzzerBoosterClientEvents _clientEvents;

        public BuzzerBoosterBetterLuckNextTimePopupController(BuzzerBoosterBetterLuckNextTimePopupView view, BuzzerBoosterBetterLuckNextTimePopupOperation operation, ClientEvents.IBuzzerBoosterClientEvents clientEvent) : base(view, operation)
        {
            _clientEvents = clientEvent;
        }

        protected override void OnInitialize()
        {
            _clientEvents.BetterLuckPopup(ClientEvents.BuzzerBetterLuckEventValue.Displayed);
            base.OnInitialize();
            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.okBtnClicked += OnOkBtnClicked;

        }

        protected override void OnStop()
        {
            base.OnStop();

            View.okBtnClicked -= OnOkBtnClicked;
        }

        #region Event handlers

        public void OnOkBtnClicked()
        {
            // Logs Closed before completing the operation.
            _clientEvents.BetterLuckPopup(ClientEvents.BuzzerBetterLuckEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }


        #endregion Event handlers
    }

    public class BuzzerBoosterCompensationPopupController : OperationControllerBase<BuzzerBoosterCompensationPopupOperation, BuzzerBoosterCompensationPopupView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly Solrivex.Common.Social.ISharingManager _sharingManager;
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ClientEvents.IBuzzerBoosterClientEvents _clientEvents;

        public BuzzerBoosterCompensationPopupController(
            BuzzerBoosterCompensationPopupView view, 
            BuzzerBoosterCompensationPopupOperation operation,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            Solrivex.Common.Social.ISharingManager sharingManager,
            IClientProperties clientProperties,
            IBalanceUpdater balanceUpdater,
            ClientEvents.IBuzzerBoosterClientEvents clientEvents
            ) : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            _clientEvents.CompensationPopup(ClientEvents.BuzzerCollectPopupEventValue.Displayed);

            base.OnInitialize();

            // Wired here through the base with both delegates, instead of the OnStart/OnStop
            // pairing the other handlers use.
            SetupEventHandler(h => View.collectBtnClicked += h, h => View.collectBtnClicked -= h, OnCollectBtnClicked);

            // The sharing UI appears only when the sharing manager is enabled and the session is
            // not standalone. The checkbox starts in the manager's default check state.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone)
            {
                View.ShareContainer_show_cbh();
                View.ShareChb.Down = _sharingManager.DefaultCheckState;
            }
            else
            {
                View.ShareContainer_hide_cbh();
            }

            // Requires the operation to carry a compensation result with a non-null UpdatedUser. A
            // null BalanceDelta is shown as 0.
            View.WinTxt.Text = NumberFormatter.Format(Operation.CompensationResult.UpdatedUser.BalanceDelta.GetValueOrDefault(), 2);
            View.Modes_show();
        }

        public async Task OnCollectBtnClicked()
        {
            _clientEvents.CompensationPopup(ClientEvents.BuzzerCollectPopupEventValue.Collect);
            // Resumes balance updating with spiral coins anchored at the collect button's center,
            // before the pause and before the popup completes.
            _balanceUpdater.ResumeUpdateWithCoin(View.CollectBtn.GetNodeCenter(), CoinType.Spiral);

            // The popup completes only after this wait and any sharing have finished. If sharing
            // throws, Complete is not reached here.
            await GameTimer.Wait(500);
            await ShareIfNeeded();

            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {
         
            // All three must hold: the sharing.shareOnClose property (true when unset), a gift
            // token in the result, and the share checkbox ticked.
            if ( _clientProperties.Get("sharing.shareOnClose", true) && Operation.CompensationResult.GiftToken != null && View.SharingChecked)
            {
                // The sharing flag is set in app settings before the share call starts.
                _appSettings.Sharing = true;
                await _sharingManager.ShareBuzzerBooster(Operation.CompensationResult.GiftToken);
            }
        }
    }
}
