/*
 * A wheel popup controller. Once initialized it reports the popup as shown, wires the view's
 * buttons and timer to its handlers, prepares the paid option's price and then draws the view on
 * the game context. A click either buys a paid spin and plays it, or plays a free spin when every
 * win slot is filled. A spin asks the server for the result, hands the balance change to the
 * balance updater, turns the wheel to the winning segment and runs the subclass's win operation,
 * then closes or redraws. The _spinning and _closing flags are shared by all handlers, so clicks
 * during a spin or after closing are ignored. Subclasses supply the info, win and are-you-sure
 * popups and the purchase handler type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.Payments;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    /// <summary>
    /// The wheel popup, shared by the regular and the high-roller wheel: the free spin once every
    /// win slot is filled, the paid spin the server may offer after it, the win popup, and the
    /// "are you sure" question when the player leaves a paid spin unbought. Subclasses pick their
    /// child popups and purchase handler.
    /// </summary>
    public abstract class WheelOfWinsPopupControllerBase<TOperation, TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation<VoidType>
        where TView : Node, IWheelOfWinsView
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WheelOfWinsPopupControllerBase<TOperation, TView>>();

        /// <summary>
        /// Full turns the wheel makes before it stops on the winning segment.
        /// </summary>
        private const int SpinTurns = 4;
        /// <summary>
        /// Length of the rotation animation, handed to the interval action as its Duration.
        /// </summary>
        private const int SpinDuration = 4000;

        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFbLogger _fbLogger;
        /// <summary>
        /// True for the whole of Spin, from the server call through the rotation and win operation.
        /// While it is set, spin, info and close clicks are ignored, and the end-of-time close is
        /// left to Spin's own check.
        /// </summary>
        private bool _spinning;
        /// <summary>
        /// Set once by CompletePopup and never cleared, so later spin and close clicks do nothing
        /// and the operation is completed only once.
        /// </summary>
        private bool _closing;

        protected WheelOfWinsPopupControllerBase(TView view, TOperation operation,
            IWheelOfWinsClientEvents featureClientEvents, IWheelOfWinsManager featureManager,
            IBalanceUpdater balanceUpdater, IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService, IPriceFormatter priceFormatter,
            IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper,
            IAnalyticsService analyticsService, IFbLogger fbLogger, IFeatureFactory featureFactory,
            ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _balanceUpdater = balanceUpdater;
            _paymentSituationsFacade = paymentSituationsFacade;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
            _analyticsService = analyticsService;
            _fbLogger = fbLogger;
        }

        /// <summary>
        /// When true the paid multiplier stays hidden even while a paid spin is offered.
        /// </summary>
        public virtual bool ForceHidePaidMultiplier => false;

        protected abstract Task StartInfoPopup();
        protected abstract Task StartWinOperation(WheelOfWinsRewardDTO spinResult, bool isPaid);
        protected abstract Task<IOperation<bool>> StartSureOperation();
        protected abstract Type PurchaseHandlerType { get; }

        /// <summary>
        /// Needs both the server's PaidGame flag and a payment option. A missing State yields false
        /// through the null-conditional and the == true comparison.
        /// </summary>
        private bool PaidSpinOffered => _featureManager.State?.PaidGame == true && _featureManager.State.PaymentOptionWrapper != null;

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync().ConfigureAwait(false);
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.MainPopup, WheelOfWinsPopupEventValue.Displayed);

            // Three close buttons share TryClosePopup and both info buttons share InfoClicked, so
            // the paid and free layouts behave alike.
            SetupEventHandler(act => View.spinBtnClicked += act, act => View.spinBtnClicked -= act, SpinClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, TryClosePopup);
            SetupEventHandler(act => View.closePaidBtnClicked += act, act => View.closePaidBtnClicked -= act, TryClosePopup);
            SetupEventHandler(act => View.returnBtnClicked += act, act => View.returnBtnClicked -= act, TryClosePopup);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.infoPaidBtnClicked += act, act => View.infoPaidBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.TimeEnded += act, act => View.TimeEnded -= act, OnTimeEnded, true);

            // Awaited before the first UpdateView, which writes this same option's price into the
            // view through the formatter.
            if (_featureManager.State?.PaymentOptionWrapper != null)
            {
                await _priceFormatter.Prepare(new List<PaymentOptionBase> { _featureManager.State.PaymentOptionWrapper.PaymentOption }).ConfigureAwait(false);
            }

            // After ConfigureAwait(false) this may run off the game context, so the view work is
            // marshalled onto View.Game.
            ContextMarshaller.Marshal(View.Game, UpdateView);
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.bgSound_bgSound_on();
        }

        protected override void OnStop()
        {
            View.bgSound_bgSound_off();
            base.OnStop();
        }

        /// <summary>
        /// Runs on the game context: the counter while win slots are still open, the spin button
        /// once they are all filled, and the paid layout while a paid spin is offered.
        /// </summary>
        private void UpdateView()
        {
            var state = _featureManager.State;
            if (state == null)
                return;

            // The paid layout takes precedence and returns early, so the counter, coins and free
            // spin button are not touched while a paid spin is offered.
            if (PaidSpinOffered)
            {
                View.Modes_show_paid();
                View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, state.PaymentOptionWrapper.PaymentOption);
                // A PaidMultiplier of 1 or less hides the arrow; a multiplier of 3, for example,
                // shows "x3".
                if (ForceHidePaidMultiplier || !(state.PaidMultiplier > 1))
                {
                    View.multiplierArrowController_multiplierArrowController_hide();
                }
                else
                {
                    View.MultiplierTxt.Text = $"x{state.PaidMultiplier}";
                }

                View.spinBtn_upPaid();
                return;
            }

            // Shown as progress over goal; Progress 3 and Goal 8 read "3/8".
            View.CounterValue.Text = $"{state.Progress}/{state.Goal}";
            var wins = state.Wins ?? new List<WheelOfWinsWinStateDTO>();
            // Shows the largest TotalWin among filled slots, in short form. Empty slots are
            // skipped, a missing TotalWin counts as 0, and no wins at all gives 0; wins of 500,
            // empty and 1200 show 1200.
            View.CoinsTxt.Text = NumberFormatter.FormatCoinsShort2RoundDown(wins.Where(w => w != null).Select(w => w.TotalWin ?? 0).DefaultIfEmpty(0).Max());
            // Otherwise the button stays disabled until every slot is filled and the wheel has not
            // yet been rewarded.
            if (CanSpinForFree(state))
            {
                View.fillTheWheelController_fillTheWheelController_show();
                View.spinBtn_up();
            }
            else
            {
                View.spinBtn_dis();
            }
        }

        /// <summary>
        /// The free spin is ready once every win slot of the wheel is filled.
        /// </summary>
        public static bool CanSpinForFree(WheelOfWinsStateDTO state) =>
            state?.Wins != null && state.Wins.Count > 0 && state.Wins.All(w => w != null) && state.Rewarded != true;

        private async Task SpinClicked()
        {
            // Ignored during a spin or after closing, so a double click cannot start a second
            // server play.
            if (_spinning || _closing)
                return;

            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.MainPopup, WheelOfWinsPopupEventValue.Click);
            // An offered paid spin takes precedence. It is played only after the purchase succeeds
            // and the state is refreshed; a failed purchase just returns.
            if (PaidSpinOffered)
            {
                if (await BuyPaidSpin().ConfigureAwait(false))
                {
                    await Spin(true).ConfigureAwait(false);
                }

                return;
            }

            // When neither a paid nor a free spin is available, the click only records the
            // analytics event.
            if (CanSpinForFree(_featureManager.State))
            {
                await Spin(false).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Plays the wheel on the server, turns it to the winning segment and shows the win; the
        /// shown balance waits for the win popup's coin animation.
        /// </summary>
        private async Task Spin(bool isPaid)
        {
            // Set before the button is disabled and cleared in finally, so an exception anywhere
            // below still lets later clicks through.
            _spinning = true;
            try
            {
                View.spinBtn_dis();
                // Counted before the play. Without a wins list it is 0, which makes GetStopAngle
                // stop on a whole turn.
                var segmentsCount = _featureManager.State?.Wins?.Count ?? 0;
                WheelOfWinsRewardDTO result;
                // The spinning section covers only the server call, not the rotation.
                using (Operation.Context.ViewContext.SpinningSection(2000))
                {
                    result = await _featureManager.PlayWheelOfWins().ConfigureAwait(false);
                }

                // A null result redraws the view from the held state, which turns the button back
                // on if a spin is still available.
                if (result == null)
                {
                    ContextMarshaller.Marshal(View.Game, UpdateView);
                    return;
                }

                // A missing balance delta passes 0.
                _balanceUpdater.DecreaseBalanceAndStopUpdate(result.UpdatedUser?.BalanceDelta ?? 0);
                // The rotation is awaited before the win popup starts, and a missing win index
                // lands on segment 0.
                await RotateWheel(result.Win?.Index ?? 0, segmentsCount, isPaid).ConfigureAwait(false);
                await StartWinOperation(result, isPaid).ConfigureAwait(false);

                // A finished promotion leaves nothing more to play here.
                if (_featureManager.State == null || _featureManager.TimeToEnd.TotalMilliseconds <= 0)
                {
                    CompletePopup();
                    return;
                }

                // The promotion is still running, so the view is redrawn for the next spin or the
                // paid offer.
                ContextMarshaller.Marshal(View.Game, UpdateView);
            }
            catch (Exception e)
            {
                Log.Error("Wheel spin failed", e);
            }
            finally
            {
                _spinning = false;
            }
        }

        /// <summary>
        /// Turns the wheel a few full turns and stops it with the winning segment at the top.
        /// </summary>
        private async Task RotateWheel(int winIndex, int segmentsCount, bool isPaid)
        {
            // Completed by the last step of the action sequence, so this async method can wait for
            // the animation running on the game context.
            var completion = new TaskCompletionSource<bool>();
            View.spinSound_spinSound_play();
            if (isPaid)
            {
                View.paidLamps_paidLamps_spin();
            }

            // Computed from the wheel's current angle, so each spin continues from where the last
            // one stopped.
            var targetAngle = GetStopAngle(winIndex, segmentsCount, View.Wheel.TransformModel.Angle);
            var rotation = new InterpolateIntervalAction<float>
            {
                StartValue = View.Wheel.TransformModel.Angle,
                EndValue = targetAngle,
                Duration = SpinDuration,
                InterpolateFunction = MathHelper.LinearInterpolation,
                // Slows down toward the end, like a wheel coming to rest.
                TimeFunction = t => 1 - (1 - t) * (1 - t) * (1 - t)
            };
            // Each interpolated value is written straight to the wheel's angle.
            rotation.ValueChange += angle => View.Wheel.TransformModel.Angle = angle;
            // The rotation runs first and the function step after it completes the task, so the
            // await below ends only once the wheel has stopped.
            var activator = new ActionActivator(View.Game, new SequenceIntervalAction(rotation,
                new FuncIntervalAction(() => completion.TrySetResult(true))));
            // Started through the game context, like the other view work.
            ContextMarshaller.Marshal(View.Game, () => activator.Start());
            await completion.Task.ConfigureAwait(false);
            // Stopped once the sequence has finished.
            activator.Stop();

            // The spin sound ends and the win sector lights only after the wheel has come to rest.
            View.spinSound_spinSound_off();
            View.sectorWin_win();
            if (isPaid)
            {
                View.paidLamps_paidLamps_win();
            }
        }

        /// <summary>
        /// The angle, in radians and past the current one, at which segment winIndex of
        /// segmentsCount equal segments sits at the top after SpinTurns full turns.
        /// </summary>
        public static float GetStopAngle(int winIndex, int segmentsCount, float currentAngle)
        {
            var fullTurn = (float)(2 * Math.PI);
            // No segments gives a zero segment angle instead of dividing by zero, so the wheel
            // stops on a whole turn.
            var segmentAngle = segmentsCount > 0 ? fullTurn / segmentsCount : 0f;
            // Rounds the current angle down to whole turns: 7.0 rad minus 7.0 % 6.283 (0.717)
            // gives 6.283. For 8 segments and winIndex 2 the result is 6.283 + 4 × 6.283 − 2 ×
            // 0.785 ≈ 29.845, about 3.6 turns past 7.0. For negative angles % keeps the sign, so
            // start rounds toward zero.
            var start = currentAngle - currentAngle % fullTurn;
            return start + SpinTurns * fullTurn - winIndex * segmentAngle;
        }

        private async Task<bool> BuyPaidSpin()
        {
            // True only when the purchase completes or probably completes and the state has been
            // refreshed. No payment option, any other status or an exception gives false.
            var payment = _featureManager.State?.PaymentOptionWrapper;
            if (payment == null)
                return false;

            try
            {
                PaymentStatus status;
                // These scopes wrap only the purchase call: a spinner, a success handler of the
                // subclass's PurchaseHandlerType, and purchase analytics. All are disposed once
                // the purchase returns.
                using (Operation.Context.ViewContext.SpinningSection())
                using (_paymentSituationsFacade.WithSuccessHandler(PurchaseHandlerType))
                using (new SimplePaymentOptionPaymentAnalytics(_featureClientEvents.EventType, "wheel_of_wins_purchase",
                           "WHEEL_OF_WINS_", payment.PaymentOption, _paymentService, _analyticsService, _fbLogger))
                {
                    status = await _paymentService.Purchase(payment.PaymentOption, payment.Source, payment.PaymentOption.Id).ConfigureAwait(false);
                }

                // ProbablyCompleted counts as a success as well.
                if (status == PaymentStatus.Completed || status == PaymentStatus.ProbablyCompleted)
                {
                    // Refreshed before returning, so the following Spin works from the state after
                    // the purchase.
                    await _featureManager.Refresh().ConfigureAwait(false);
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Error("Paid wheel purchase failed", e);
            }

            return false;
        }

        private Task InfoClicked()
        {
            // Only a running spin blocks the info popup.
            if (_spinning)
                return Task.CompletedTask;

            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.Info, WheelOfWinsPopupEventValue.Displayed);
            return StartInfoPopup();
        }

        /// <summary>
        /// Leaving while a paid spin is offered asks first; a yes buys and plays it instead of
        /// closing.
        /// </summary>
        public async Task TryClosePopup()
        {
            if (_spinning || _closing)
                return;

            // The question is asked only while a paid spin is offered and time remains; otherwise
            // the popup closes straight away.
            if (PaidSpinOffered && _featureManager.TimeToEnd.TotalMilliseconds > 0)
            {
                var sure = await StartSureOperation().ConfigureAwait(false);
                // A true result leads to the purchase; false falls through to closing.
                var buy = await sure.ResultTask.ConfigureAwait(false);
                if (buy)
                {
                    if (await BuyPaidSpin().ConfigureAwait(false))
                    {
                        await Spin(true).ConfigureAwait(false);
                    }

                    // After a yes the popup stays open whether or not the purchase went through.
                    return;
                }
            }

            CompletePopup();
        }

        private Task OnTimeEnded()
        {
            // A running spin is not cut off; Spin checks the remaining time itself after the win
            // and closes then.
            if (!_spinning)
                CompletePopup();
            return Task.CompletedTask;
        }

        private void CompletePopup()
        {
            // Repeated calls do nothing, so the closed event is sent and the operation completed
            // once.
            if (_closing)
                return;

            _closing = true;
            _featureClientEvents.PopupEvent(WheelOfWinsPopupName.MainPopup, WheelOfWinsPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);

        }
    }
}
