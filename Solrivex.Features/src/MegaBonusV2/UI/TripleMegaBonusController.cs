/*
 * Runs a three-wheel daily bonus screen. It wires the view's buttons and touch events, spins a
 * wheel when that wheel still has attempts, and otherwise buys spins, then refreshes the wheel
 * info and redraws. OnInitialize reads the wheel info and payment page that SetMegaBonusInfo
 * stores, so that call has to come first for them to be set. A spin asks the bonus service for a
 * result and stores its info both here and in the bonus holder. It then animates every wheel in
 * the result's win map and shows a popup chosen from the last map entry. Stopping the controller
 * resumes balance updates.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Client.Operations;
using Solrivex.Client.Views;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.UI.Windows.MobileTransition;
using Solrivex.Common.UI.Windows.Popup;
using Solrivex.Common.Util;
using Solrivex.Features.ContestBoosters;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.MegaBonus;
using Solrivex.Features.MegaBonusV2.Popups.BoosterWheelWinPopup;
using Solrivex.Features.MegaBonusV2.Popups.CoinPopups;
using Solrivex.Features.MegaBonusV2.Popups.InfoPopup;
using Solrivex.Features.Vip.UI;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Features.MegaBonusV2.UI {
    /// <summary>
    /// Daily bonus wheel controller
    /// </summary>
    public class TripleMegaBonusController : OperationControllerBase<TripleMegaBonusOperation, TripleMegaBonusView> {
        /// <summary>
        /// Used only to report a null spin result.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TripleMegaBonusController");

        /// <summary>
        /// Current wheel state, replaced after every successful spin and every non-failed purchase;
        /// its RoundAttempts map is keyed by wheel index 1, 2 or 3.
        /// </summary>
        private DailyBonusWheelInfo   _dailyBonusInfo;
        /// <summary>
        /// Set only by SetMegaBonusInfo and never refreshed here, so every purchase option is taken
        /// from the page supplied at setup.
        /// </summary>
        private PaymentPage           _paymentPage;
        /// <summary>
        /// Last result returned by the bonus service.
        /// </summary>
        private DailyBonusWheelResult _result;

        private readonly IBonusHolder                 _bonusHolder;
        private readonly IBonusService                _bonusService;
        private readonly IPaymentService              _paymentService;
        private readonly IPaymentSituationsFacade     _paymentSituationsFacade;
        private readonly IClientProperties            _clientProperties;
        private readonly IBalanceUpdater              _balanceUpdater;

        /// <summary>
        /// Read from client properties on every access, defaulting to true; it decides whether
        /// bundles are shown or the wheels are shifted down, and it is also passed to ShowWin.
        /// </summary>
        private bool DisplayBundles => _clientProperties.Get("megaBonus.displayBundles", true);

        public TripleMegaBonusController(
            TripleMegaBonusView               view,
            TripleMegaBonusOperation          operation,
            IBonusHolder bonusHolder,
            IBonusService                     bonusService,
            IPaymentService                   paymentService,
            IPaymentSituationsFacade          paymentSituationsFacade,
            IClientProperties                 clientProperties,
            IBalanceUpdater                   balanceUpdater)
            : base(view, operation) {
            _bonusHolder            = bonusHolder;
            _bonusService           = bonusService;
            _paymentService         = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _clientProperties       = clientProperties;
            _balanceUpdater         = balanceUpdater;
        }

        protected override void OnInitialize() {
            base.OnInitialize();

            // Close completes the operation directly; every other button goes through an async
            // handler.
            SetupActionEventHandler(act  => View.CloseBtnClicked += act,
                                    act  => View.CloseBtnClicked -= act,
                                    OnCloseBtnClicked, true);

            SetupEventHandler(act => View.InfoBtnClicked += act,
                              act => View.InfoBtnClicked -= act,
                              InfoBtnClicked);

            SetupEventHandler(act => View.BonusSpinBtnClicked += act,
                              act => View.BonusSpinBtnClicked -= act,
                              BonusSpinBtnClicked);

            SetupEventHandler(act => View.MegaSpinBtnClicked += act,
                              act => View.MegaSpinBtnClicked -= act,
                              MegaSpinBtnClicked);

            SetupEventHandler(act => View.EpicSpinBtnClicked += act,
                              act => View.EpicSpinBtnClicked -= act,
                              EpicSpinBtnClicked);

            SetupEventHandler(act => View.BonusPinBtnClicked += act,
                              act => View.BonusPinBtnClicked -= act,
                              BonusPinBtnClicked);
            
            SetupEventHandler(act => View.BonusFSBtn_0Clicked += act,
            act => View.BonusFSBtn_0Clicked -= act,
            BonusFSBtn_0Clicked);
            
            SetupEventHandler(act => View.BonusFSBtn_1Clicked += act,
            act => View.BonusFSBtn_1Clicked -= act,
            BonusFSBtn_1Clicked);

            SetupEventHandler(act => View.MegaPinBtnClicked += act,
            act => View.MegaPinBtnClicked -= act,
            MegaPinBtnClicked);
            
            SetupEventHandler(act => View.MegaFSBtn_0Clicked += act,
            act => View.MegaFSBtn_0Clicked -= act,
            MegaFSBtn_0Clicked);
            
            SetupEventHandler(act => View.MegaFSBtn_1Clicked += act,
            act => View.MegaFSBtn_1Clicked -= act,
            MegaFSBtn_1Clicked);

            SetupEventHandler(act => View.EpicPinBtnClicked += act,
            act => View.EpicPinBtnClicked -= act,
            EpicPinBtnClicked);
            
            SetupEventHandler(act => View.EpicFSBtn_0Clicked += act,
            act => View.EpicFSBtn_0Clicked -= act,
            EpicFSBtn_0Clicked);
            
            SetupEventHandler(act => View.EpicFSBtn_1Clicked += act,
            act => View.EpicFSBtn_1Clicked -= act,
            EpicFSBtn_1Clicked);

            // A touch on any of the three wheel buttons goes to BlockingTouchHandler with that
            // wheel's index, checked against the matching spin button.
            SetupActionEventHandler<Node, AbstractTouchEvent>(
                act => View.BonusWheelBtn.TouchEvent += act,
                act => View.BonusWheelBtn.TouchEvent -= act,
                HandleBonusWheelBtnTouch);

            SetupActionEventHandler<Node, AbstractTouchEvent>(
                act => View.MegaWheelBtn.TouchEvent += act,
                act => View.MegaWheelBtn.TouchEvent -= act,
                HandleMegaWheelBtnTouch);

            SetupActionEventHandler<Node, AbstractTouchEvent>(
                act => View.EpicWheelBtn.TouchEvent += act,
                act => View.EpicWheelBtn.TouchEvent -= act,
                HandleEpicWheelBtnTouch);

            // If the view rejects the wheel info or the day bonus, the operation completes at once
            // and the bundle, fade and sound setup below is skipped; no old info exists yet, hence
            // null.
            if (!View.InitMegaWheel(_dailyBonusInfo, null, _paymentPage)) {
                Operation.Complete(VoidType.Value);
                return;
            }

            if (!View.SetupDayBonus(_dailyBonusInfo)) {
                Operation.Complete(VoidType.Value);
                return;
            }

            // When bundles are hidden, the wheels are moved down instead.
            if (DisplayBundles) {
                View.ShowBundles();
            } else {
                View.WheelsPosition_shiftedDown_Sync(true);
            }

            View.FadeStates_hide_fade();
            View.MainSound_play_bg_sound();
        }

        #region UI Callbacks
          
        private async Task InfoBtnClicked() {
            View.StopCoinsAnimation();
            await Operation.Context.StartChildOperation<ShowInfoPopupOperation>();
        }

            /// <summary>
            /// Pin buttons buy the first Pack option of their wheel, and on success
            /// View.InitMegaWheel redraws from the refreshed info, the old info and the payment
            /// page.
            /// </summary>
            private async Task BonusPinBtnClicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(1).GetPaymentOptionsByType(PaymentOptionType.Pack);
                await PurchaseSpins(paymentOptions.FirstOrDefault(), View.InitMegaWheel).ConfigureAwait(false);
            }
        
            /// <summary>
            /// The two FS buttons per wheel use FreePackBAU options at positions 1 and 2; position
            /// 0 is bought by the spin button when no attempts remain, so each wheel's list is
            /// indexed up to 2.
            /// </summary>
            private async Task BonusFSBtn_0Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(1).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[1], View.InitMegaWheel).ConfigureAwait(false);      
            }
        
            private async Task BonusFSBtn_1Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(1).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[2], View.InitMegaWheel).ConfigureAwait(false);            
            }

            /// <summary>
            /// Same flow as the bonus wheel buttons, for wheel 2.
            /// </summary>
            private async Task MegaPinBtnClicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(2).GetPaymentOptionsByType(PaymentOptionType.Pack);
                await PurchaseSpins(paymentOptions.FirstOrDefault(), View.InitMegaWheel).ConfigureAwait(false);
            }
        
            private async Task MegaFSBtn_0Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(2).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[1], View.InitMegaWheel).ConfigureAwait(false);      
            }
        
            private async Task MegaFSBtn_1Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(2).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[2], View.InitMegaWheel).ConfigureAwait(false);            
            }

            /// <summary>
            /// Same flow as the bonus wheel buttons, for wheel 3.
            /// </summary>
            private async Task EpicPinBtnClicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(3).GetPaymentOptionsByType(PaymentOptionType.Pack);
                await PurchaseSpins(paymentOptions.FirstOrDefault(), View.InitMegaWheel).ConfigureAwait(false);
            }
        
            private async Task EpicFSBtn_0Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(3).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[1], View.InitMegaWheel).ConfigureAwait(false);      
            }
        
            private async Task EpicFSBtn_1Clicked() {
                View.StopCoinsAnimation();
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(3).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[2], View.InitMegaWheel).ConfigureAwait(false);            
            }

        private void HandleBonusWheelBtnTouch(Node node, AbstractTouchEvent abstractTouchEvent) {
            BlockingTouchHandler(View.BonusSpinBtn, abstractTouchEvent, 1);
        }

        private void HandleMegaWheelBtnTouch(Node node, AbstractTouchEvent abstractTouchEvent) {
            BlockingTouchHandler(View.MegaSpinBtn, abstractTouchEvent, 2);
        }

        private void HandleEpicWheelBtnTouch(Node node, AbstractTouchEvent abstractTouchEvent) {
            BlockingTouchHandler(View.EpicSpinBtn, abstractTouchEvent, 3);
        }

        /// <summary>
        /// A spin button whose world position is at the origin (both coordinates within
        /// Double.Epsilon) is ignored, as is any touch during a spin or before the win animation
        /// ends. A touch outside the button's rectangle is accepted; for example, with the button
        /// at (100,200) and size 50x40, a touch at (160,220) has 160 &gt; 150 and is accepted,
        /// while (120,210) is not. In both cases the wheel is then shown.
        /// </summary>
        private void BlockingTouchHandler(Node node, AbstractTouchEvent abstractTouchEvent, int wheelIndex) {
            var wheelNodeWorldPosition = node.GetWorldPosition();
            if (Math.Abs(wheelNodeWorldPosition.X) <= Double.Epsilon && Math.Abs(wheelNodeWorldPosition.Y) <= Double.Epsilon) {
                return;
            }
            if (View?.IsSpinning == true || !View.WinAnimationFinished) return;
            Touch touch = abstractTouchEvent.Touch;
            Size wheelNodeSize = node.TouchableArea.Size;
            if (touch.Location.X < wheelNodeWorldPosition.X ||
                touch.Location.X > wheelNodeWorldPosition.X + wheelNodeSize.Width ||
                touch.Location.Y < wheelNodeWorldPosition.Y ||
                touch.Location.Y > wheelNodeWorldPosition.Y + wheelNodeSize.Height)
            {
                abstractTouchEvent.Accept();
            }
            View.ShowWheel(wheelIndex);
        }

        /// <summary>
        /// The three spin buttons share one path and differ only by wheel index.
        /// </summary>
        private Task BonusSpinBtnClicked() {
            return SpinBtnClickedInternal(1);
        }

        private Task MegaSpinBtnClicked() {
            return SpinBtnClickedInternal(2);
        }

        private Task EpicSpinBtnClicked() {
            return SpinBtnClickedInternal(3);
        }

        /// <summary>
        /// Spins only when RoundAttempts holds a positive count for this wheel. For example, with
        /// {1:0, 2:3}, wheel 2 spins, but wheel 1 buys its FreePackBAU option at position 0.
        /// </summary>
        private async Task SpinBtnClickedInternal(int wheelIndex) {
            View.StopCoinsAnimation();
            if (_dailyBonusInfo.RoundAttempts != null && _dailyBonusInfo.RoundAttempts.ContainsKey(wheelIndex) && _dailyBonusInfo.RoundAttempts[wheelIndex] > 0) {
                await DoSpin(wheelIndex).ConfigureAwait(false);
            } else {
                var paymentOptions = _paymentPage.PaymentOptions.GetPaymentOptionsByWheel(wheelIndex).GetPaymentOptionsByType(PaymentOptionType.FreePackBAU);
                await PurchaseSpins(paymentOptions[0], View.InitMegaWheel).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The spin animation starts before the server call, so the wheel is already turning while
        /// the result is awaited.
        /// </summary>
        private async Task DoSpin(int wheelIndex) {
            View.StartSpinning(wheelIndex);
            // The rest of the method continues on the context that Pulse.SwitchContext picks for a
            // new TaskFactory.
            await Pulse.SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            try {
                _result = await _bonusService.PlayMegaBonusGame(wheelIndex).ConfigureAwait(false);
                if (_result != null) {
                    DailyBonusWheelInfo oldBonusInfo = _dailyBonusInfo;
                    var winInfoMap = _result.WinInfoMap;

                    // The holder gets the new info before any animation, so later readers of the
                    // holder see the post-spin state.
                    _bonusHolder.SetMegaBonusInfo(_result.Info);
                    _dailyBonusInfo = _result.Info;

                    // This animates the requested wheel from the result.
                    await View.SetPlayResult(_result, wheelIndex).ConfigureAwait(false);
                    
                    // The loop starts at 1 because the requested wheel was animated just above.
                    // Each further win map key is shown, spun and animated in turn, and wheelIndex
                    // is reassigned, so ShowWin receives the last key. For example, with keys
                    // [1,2], wheel 1 plays first, then wheel 2, and ShowWin gets 2.
                    for (var i = 1; i < winInfoMap.Count; i++) {
                        wheelIndex = winInfoMap.Keys.ToList()[i];
                        var win = winInfoMap[wheelIndex];
                        View.ShowWheel(wheelIndex);
                        View.StartSpinning(wheelIndex);
                        await View.SetPlayResult(_result, wheelIndex).ConfigureAwait(false);
                    }
                    // The popup is awaited, so ShowWin runs only after it has finished.
                    await ShowWinPopup(_result).ConfigureAwait(false);
                    View.ShowWin(_result, oldBonusInfo, _paymentPage, wheelIndex, DisplayBundles);
                    oldBonusInfo = null;
                    winInfoMap = null;
                } else {
                    // A null result logs an error and closes the screen without updating any
                    // stored info.
                    Log.Error("PlayDailyBonusGame returned null");
                    Operation.Complete(VoidType.Value);
                }
            } catch (AlreadyPlayedDailyBonusException) {
                _bonusHolder.ResetDailyBonus();
                await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
                Operation.Complete(VoidType.Value);
            } catch (Exception e) {
                throw;
            }
        }

        /// <summary>
        /// The popup depends on the last win map key and on the first entry under it with a
        /// non-null WinType. A recognised win type takes priority over the wheel number; for
        /// example, key 2 with an XpBooster win opens the XP popup, not the mega wheel popup.
        /// </summary>
        protected Task ShowWinPopup(DailyBonusWheelResult result) {
            var itemNumber = result.WinInfoMap.Keys.Last();
            var dailyWheelWinInfo = result.WinInfoMap[itemNumber].FirstOrDefault(m => m.WinType != null);
            
            if (dailyWheelWinInfo != null) {
                // Win types are compared as strings against each sector type's enum description.
                if (dailyWheelWinInfo.WinType ==
                    EnumEx.GetDescription(MegaBonusConstants.SectorTypes.ContestBoosters)) {
                    return Operation.Context.StartChildOperation<ShowCBWinPopupOperation>(result);
                }

                if (dailyWheelWinInfo.WinType ==
                    EnumEx.GetDescription(MegaBonusConstants.SectorTypes.AddFreeSpins)) {
                    return Operation.Context.StartChildOperation<ShowFSWinPopupOperation>(result);
                }

                if (dailyWheelWinInfo.WinType ==
                    EnumEx.GetDescription(MegaBonusConstants.SectorTypes.XpBooster)) {
                    return Operation.Context.StartChildOperation<ShowXPWinPopupOperation>(result);
                }

                if (dailyWheelWinInfo.WinType ==
                    EnumEx.GetDescription(MegaBonusConstants.SectorTypes.MegaBonus)) {
                    return Operation.Context.StartChildOperation<ShowJackpotWheelWinPopupOperation>(result);
                }
            }

            // With no matching win type, wheels 1, 2 and 3 each get their own popup; any other key
            // shows nothing and returns a completed task.
            if (itemNumber == 1) {
                return Operation.Context.StartChildOperation<ShowBonusWheelWinPopupOperation>(result);
            }

            if (itemNumber == 2) {
                return Operation.Context.StartChildOperation<ShowMegaWheelWinPopupOperation>(result);
            }

            if (itemNumber == 3) {
                return Operation.Context.StartChildOperation<ShowEpicWheelWinPopupOperation>(result);
            }
            
            return Task.FromResult(VoidType.Value);
        }

        #endregion

        /// <summary>
        /// Balance updates are resumed whenever the controller stops, however the operation ended.
        /// </summary>
        protected override void OnStop() {
            base.OnStop();
            _balanceUpdater.ResumeUpdate(true);
        }

        private void OnCloseBtnClicked() {
            Operation.Complete();
        }

        /// <summary>
        /// Wraps a purchase in a spinning section that is disposed when the block exits.
        /// </summary>
        private async Task PurchaseSpins(PaymentOption paymentOption, Func<DailyBonusWheelInfo, DailyBonusWheelInfo,
                PaymentPage, bool> successAnimation)
        {
            using (Operation.Context.ViewContext.SpinningSection()) {
                try {
                    var res = await PurchaseSpins(paymentOption).ConfigureAwait(false);
                    // Any status other than Failed reloads the bonus info through
                    // UpdateMegaBonusInfoOperation and takes the holder's copy. The redraw
                    // callback runs only for Succeeded or Delayed, and only if the reloaded info
                    // is not null. The old info is captured before the reload so the callback can
                    // compare the two states.
                    if (res != PaymentStatus.Failed) {
                        DailyBonusWheelInfo oldBonusInfo = _dailyBonusInfo;
                        await Operation.Context.StartOperation<UpdateMegaBonusInfoOperation>().ConfigureAwait(false);
                        _dailyBonusInfo = _bonusHolder.MegaBonusInfo;
                        if (res == PaymentStatus.Succeeded || res == PaymentStatus.Delayed) {
                            if (_dailyBonusInfo != null)
                                successAnimation.Invoke(_dailyBonusInfo, oldBonusInfo, _paymentPage);
                        }
                    }
                } catch {
                }
            }
        }
        
        
        
        /// <summary>
        /// While the purchase runs, a server transaction error opens the purchase-failed popup;
        /// disposing the override ends that routing. The purchase is tagged with the Bonus source,
        /// and the option's own Id is sent as the deal id.
        /// </summary>
        private async Task<PaymentStatus> PurchaseSpins(PaymentOption paymentOption) {
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(DisplayPurchaseFailed)) {
                return await _paymentService.Purchase(paymentOption, PaymentSource.Bonus,
                        dealId: paymentOption.Id)
                    .ConfigureAwait(false);
            }        }

        /// <summary>
        /// Shows the VIP purchase-failed popup as a child of this operation.
        /// </summary>
        private Task DisplayPurchaseFailed() {
            return Operation.Context.StartChildOperation<VipPurchaseFailedOperation>();
        }

        /// <summary>
        /// Supplies the wheel state and payment options that OnInitialize and every purchase
        /// handler rely on.
        /// </summary>
        public void SetMegaBonusInfo(DailyBonusWheelInfo dailyBonusInfo, PaymentPage paymentPage) {
            _dailyBonusInfo         = dailyBonusInfo;
            _paymentPage            = paymentPage;
        }
    }
}
