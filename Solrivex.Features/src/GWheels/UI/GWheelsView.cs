/*
 * Runs a screen of four prize wheels. Wheel 0 is the free wheel, and wheels 1 to 3 form a cycle
 * the player pages through; each is a child view placed in its own holder. InitMegaWheel stores
 * the payment page and fills sector labels and spin counts, and SetupDayBonus fills the streak
 * bar; after that a wheel is shown through ShowWheelByIndex or one of the From...ToIndex
 * transitions. A spin runs StartSpinning, then SetPlayResult to stop on the sector named in the
 * result, then ShowWin to play the win and reload the values. _currentWheelIndex, the display
 * flags and _isWheelSale are shared by all these paths, and most node work is pushed onto the game
 * context through ContextMarshaller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.GWheels.ClientEvents;
using Solrivex.Features.MegaBonus.UI.Actions;
using Solrivex.Features.MegaBonusV2;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using MegaBonusConstants = Solrivex.Features.MegaBonus.MegaBonusConstants;

namespace Solrivex.Features.GWheels.UI
{
    public class GWheelsView : BonusWheelViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GWheelsView>();

        private readonly IPriceFormatter _priceFormatter;
        private readonly IGWheelsClientEvents _gWheelsClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        /// <summary>
        /// Fills the bundle item views that SetupPaymentPage places into the buy buttons'
        /// collectible holders.
        /// </summary>
        private readonly IBundleItemParameterHelper _parameterHelper;

        /// <summary>
        /// Kept from the last InitMegaWheel call. Every wheel change rebuilds the buy buttons from
        /// it for the newly selected wheel, so those paths expect InitMegaWheel to have stored a
        /// page first.
        /// </summary>
        private Solrivex.Network.Api.Payment.Dto.PaymentPageDTO _paymentPage;

        public GWheelsFreeWheelView FreeWheelView => _freeWheelView;
        public GWheelsBonusWheelView BonusWheelView => _bonusWheelView;
        public GWheelsMegaWheelView MegaWheelView => _megaWheelView;
        public GWheelsEpicWheelView EpicWheelView => _epicWheelView;
        /// <summary>
        /// Index into GetWheelNode and GetWheelNodeName: 0 Free, 1 Bonus, 2 Mega, 3 Epic.
        /// </summary>
        public int CurrentWheelIndex => _currentWheelIndex;

        private readonly GWheelsFreeWheelView _freeWheelView;
        private readonly GWheelsBonusWheelView _bonusWheelView;

        private readonly GWheelsMegaWheelView _megaWheelView;

        private readonly GWheelsEpicWheelView _epicWheelView;

        /// <summary>
        /// Runs the current WheelSpinAction from SpinWheel until SetPlayResult stops it.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Runs the win sequence built in ShowWin. It is stopped before a new one replaces it, so
        /// two win sequences never overlap.
        /// </summary>
        private ActionActivator _winActionActivator;
        private ActionActivator _coinsActivator;

        /// <summary>
        /// The same instance SpinWheel starts is the one SetPlayResult calls StopWheel on, so
        /// SetPlayResult relies on a spin having been started first.
        /// </summary>
        private WheelSpinAction _action;
        private bool _winAnimationFinished = true;

        /// <summary>
        /// Set by SetupValues. SetPlayResult reads its wheels and grand prize to label the landing
        /// sector.
        /// </summary>
        private DailyBonusWheelInfoDTO _currentDailyBonusInfoDTO;

        private int _currentWheelIndex = 0;
        private bool _needDisplayBundles = false;
        /// <summary>
        /// Chooses between the retention bar and the buy panel in ShowBottomPanel and
        /// HideBottomPanel. A hide followed by a show only acts on the same panel if this flag does
        /// not change in between.
        /// </summary>
        private bool _needDisplayRetentionBar = false;
        /// <summary>
        /// Pending one-shot flag. ShowMultiplierAnimation plays only while it is set, and each
        /// From...ToIndex transition clears it at its end.
        /// </summary>
        private bool _needShowMultiplierAnimation = false;
        private bool _isDiscountBundles = false;
        /// <summary>
        /// One entry per wheel index 0 to 3. SetupPaymentPage and SetupSales set an entry when any
        /// paid option for that wheel has StartValue differing from EndValue; ShowSellRibbon reads
        /// it.
        /// </summary>
        private readonly List<bool> _isWheelSale = new List<bool> {false, false, false, false};
        /// <summary>
        /// Unlike the animation flag, this one stays set, so every later transition shows the
        /// promotion flag again.
        /// </summary>
        private bool _isMultiplier = false;

        /// <summary>
        /// 22.5 degrees splits a full turn into 16 sectors. SetPlayResult stops at 360 minus index
        /// times this angle, so sector 4 lands at 270.
        /// </summary>
        private const float SectorAngle = 22.5f;
        /// <summary>
        /// AcceleratingTime and MaxWheelSpeed go straight into WheelSpinAction.
        /// DelayBeforeSlowingDown is how long SetPlayResult waits before stopping the wheel, and
        /// FullSpinsBeforeStop goes to StopWheel.
        /// </summary>
        private const int AcceleratingTime = 1000;
        private const double MaxWheelSpeed = 0.36;
        private const int DelayBeforeSlowingDown = 1000;
        /// <summary>
        /// Used as a 500 ms pause after a stop and before controls are re-enabled after a wheel
        /// change.
        /// </summary>
        private const int WinDelay = 500;
        private const int FullSpinsBeforeStop = 2;

        /// <summary>
        /// Creates the four wheel views once and attaches each to its holder. Afterwards
        /// GetWheelNode can resolve an index to a view without further lookup.
        /// </summary>
        public GWheelsView(Node root, IViewFactory viewFactory, IPriceFormatter priceFormatter,
            IGWheelsClientEvents gWheelsClientEvents, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IBundleItemParameterHelper parameterHelper)
            : base(root)
        {
            _priceFormatter = priceFormatter;
            _gWheelsClientEvents = gWheelsClientEvents;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _parameterHelper = parameterHelper;

            _freeWheelView = viewFactory.CreateView<GWheelsFreeWheelView>();
            WheelHolder_free.AddChild(_freeWheelView);

            _bonusWheelView = viewFactory.CreateView<GWheelsBonusWheelView>();
            WheelHolder_bonus.AddChild(_bonusWheelView);

            _megaWheelView = viewFactory.CreateView<GWheelsMegaWheelView>();
            WheelHolder_mega.AddChild(_megaWheelView);

            _epicWheelView = viewFactory.CreateView<GWheelsEpicWheelView>();
            WheelHolder_epic.AddChild(_epicWheelView);
        }

        /// <summary>
        /// Reads the coinsMultiplier entry and arms two flags when it exceeds 1. Example: a
        /// multiplier of 2 arms both flags; a missing entry or a value of exactly 1 clears both.
        /// </summary>
        public void ConfigureMultiplier(DailyBonusWheelInfoDTO dailyBonusInfo)
        {
            double crmMultiplier = GetCrmMultiplier(dailyBonusInfo);
            _needShowMultiplierAnimation = crmMultiplier > 1d;
            _isMultiplier = crmMultiplier > 1d;
        }

        /// <summary>
        /// When FreeRoundAttempts exists at all, the free wheel is shown no matter which index is
        /// passed. Otherwise the given wheel is shown with the buy panel instead of the retention
        /// bar.
        /// </summary>
        public async Task ShowWheelByIndex(DailyBonusWheelInfoDTO dailyBonusInfo, int wheelIndex, bool isStatic)
        {
            if (dailyBonusInfo.FreeRoundAttempts != null)
            {
                // Started without awaiting, so its timed steps continue after the background sound
                // below begins.
                ShowFreeWheel();
            }
            else
            {
                _currentWheelIndex = wheelIndex;
                FromDefaultToIndex(_currentWheelIndex, isStatic);
                _needDisplayRetentionBar = false;
            }

            MainSound_play_bg_sound();
        }

        /// <summary>
        /// Switches to wheel 0 with the retention bar as the bottom panel. It re-enables the spin
        /// buttons after 700 ms, then after 400 ms more plays the multiplier animation on this
        /// wheel alone.
        /// </summary>
        public async Task ShowFreeWheel()
        {
            _gWheelsClientEvents.ShowWheel(_currentWheelIndex);
            EnableSpinTouches(false);
            _currentWheelIndex = 0;
            Wheels_show_free();
            _needDisplayRetentionBar = true;
            ShowBottomPanel();
            await Task.Delay(700);
            EnableSpinTouches(true);
            await Task.Delay(400);
            ShowMultiplierAnimation(false);
        }

        /// <summary>
        /// Plays only while _needShowMultiplierAnimation is set, and this method does not clear the
        /// flag. It switches the current wheel's sectors to the multiplier look and spins its
        /// lamps, optionally doing the same on both neighbours. After 1 s it raises the flag and
        /// dims the neighbours' lamps, then waits 1 s more so awaiting callers continue after the
        /// effect.
        /// </summary>
        public async Task ShowMultiplierAnimation(bool animateAdjacentWheels)
        {
            if (_needShowMultiplierAnimation)
            {
                Node currentWheel = GetWheelNode(_currentWheelIndex);
                currentWheel.FindById("sectors").SendEventIfNeeded("multiplier");
                currentWheel.FindById("lamps").SendEventIfNeeded("spin");

                int nextWheelIndex = _currentWheelIndex + 1;
                // Neighbours wrap inside 1 to 3 and never include the free wheel. From wheel 3 the
                // next is 1; from wheel 0 the next is 1 and the previous is 3.
                nextWheelIndex = nextWheelIndex > 3 ? 1 : nextWheelIndex;
                Node nextWheel = GetWheelNode(nextWheelIndex);

                int previousWheelIndex = _currentWheelIndex - 1;
                previousWheelIndex = previousWheelIndex <= 0 ? 3 : previousWheelIndex;
                Node previousWheel = GetWheelNode(previousWheelIndex);
                if (animateAdjacentWheels)
                {
                    previousWheel.FindById("sectors").SendEventIfNeeded("multiplier");
                    previousWheel.FindById("lamps").SendEventIfNeeded("spin");

                    nextWheel.FindById("sectors").SendEventIfNeeded("multiplier");
                    nextWheel.FindById("lamps").SendEventIfNeeded("spin");
                }

                await Task.Delay(1000);
                currentWheel.FindById("flag").SendEventIfNeeded("flag_on");
                if (animateAdjacentWheels)
                {
                    previousWheel.FindById("lamps").SendEventIfNeeded("dis");
                    nextWheel.FindById("lamps").SendEventIfNeeded("dis");
                }

                await Task.Delay(1000);
            }
        }

        public void NeedDisplayBundles(bool needDisplayBundles)
        {
            _needDisplayBundles = needDisplayBundles;
        }

        public void NeedDisplayRetentionBar(bool needDisplayRetentionBar)
        {
            _needDisplayRetentionBar = needDisplayRetentionBar;
        }

        public void NeedShowMultiplierAnimation(bool needShowMultiplierAnimation)
        {
            _needShowMultiplierAnimation = needShowMultiplierAnimation;
        }

        public void EnableCloseButton(bool enable)
        {
            CloseBtn.IsTouchable = enable;
            CloseBtn.Active = enable;
            CloseBtn.Visible = enable;
        }

        /// <summary>
        /// Stores the payment page for later navigation, then fills spin counts, sector labels and
        /// the spin prices on the game context. Any exception is logged and turns the result false.
        /// </summary>
        public bool InitMegaWheel(DailyBonusWheelInfoDTO dailyBonusInfo,
            DailyBonusWheelInfoDTO oldDailyBonusInfoDTO, PaymentPageDTO paymentPage, int buyOptionIndex)
        {
            _paymentPage = paymentPage;
            bool res = true;
            // res is written inside the marshalled delegate, so the returned value reflects a
            // failure only if the delegate has already run when Marshal returns.
            ContextMarshaller.Marshal(Game, () =>
            {
                try
                {
                    SetupValues(dailyBonusInfo, oldDailyBonusInfoDTO, buyOptionIndex);
                    SetupSpinButtonsPrice(paymentPage);
                }
                catch (Exception ex)
                {
                    Log.Error("Exceprion in InitMegaWheel", ex);
                    res = false;
                }
            });
            return res;
        }

        /// <summary>
        /// Plays the change of the spin-count display after spins were bought. wheelNode is the
        /// PriceStates node handed in by SetupRoundAttempts. The transition is chosen from the
        /// current wheel's PriceStates state, and after 2 s the final count is written and
        /// stateToAnim is entered.
        /// </summary>
        public async Task ShowSpinSuccessAnimation(Node wheelNode, string spinsCountTxt, int buyOptionIndex,
            string stateToAnim)
        {
            BitmapTextNode newSpinsTextNode = wheelNode.FindById<BitmapTextNode>("NewSpinsTxt");
            newSpinsTextNode.Text = spinsCountTxt;

            // buyOptionIndex is 1-based here. Option 2 resets the controller with "empty" and then
            // plays "buy_1"; 0 or less plays no buy animation.
            if (buyOptionIndex > 0)
            {
                buyOptionIndex -= 1;
                BuyAnimController.SendEventIfNeeded("empty");
                BuyAnimController.SendEventIfNeeded("buy_" + buyOptionIndex.ToString());
            }

            Node spinStates = GetWheelNode(_currentWheelIndex).FindById("PriceStates");

            // Transition choice: from price to many spins gives "price_to_spins", from price to
            // one spin gives "price_to_spin", and from one spin to many gives "spin_to_spins". Any
            // other case, such as a count rising while already showing spins, falls to
            // "spins_to_new_spins".
            if (spinStates.StateMachine.AnyActiveState("price") &&
                (stateToAnim == "spins" || stateToAnim == "spins_anim"))
            {
                spinStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spins"));
            }
            else if (spinStates.StateMachine.AnyActiveState("price") &&
                     (stateToAnim == "spin" || stateToAnim == "spin_anim"))
            {
                spinStates.StateMachine.SendEvent(new ParamEvent<string>("price_to_spin"));
            }
            else if ((spinStates.StateMachine.AnyActiveState("spin") ||
                      spinStates.StateMachine.AnyActiveState("spin_anim")) &&
                     (stateToAnim == "spins" || stateToAnim == "spins_anim"))
            {
                spinStates.StateMachine.SendEvent(new ParamEvent<string>("spin_to_spins"));
            }
            else
            {
                spinStates.StateMachine.SendEvent(new ParamEvent<string>("spins_to_new_spins"));
            }

            // NewSpinsTxt already shows the new count during the transition. SpinsTxt is only
            // updated once the animation has had time to play.
            await Task.Delay(2000);

            BitmapTextNode spinsTextNode = wheelNode.FindById<BitmapTextNode>("SpinsTxt");
            spinsTextNode.Text = spinsCountTxt;

            spinStates.StateMachine.SendEvent(new ParamEvent<string>(stateToAnim));
        }

        #region Setups

        /// <summary>
        /// Fills each day label with its bonus percent and moves the streak bar to the clamped day.
        /// It then shows a check mark only when a next free attempt time is present. Errors are
        /// logged and make the result false.
        /// </summary>
        public bool SetupDayBonus(DailyBonusWheelInfoDTO dailyBonusInfo)
        {
            bool res = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                try
                {
                    // Clamped to 0 to 7. A null streak gives "day0", and 9 gives "day7".
                    var daysInARow = Math.Max(0, Math.Min(7, dailyBonusInfo.DaysInARow.GetValueOrDefault()));
                    for (int i = 0; i < dailyBonusInfo.BonusInfo.DayInARowBonuses.Count; i++)
                    {
                        var d = dailyBonusInfo.BonusInfo.DayInARowBonuses[i];
                        var dayPercents = NumberFormatter.Format(d.GetValueOrDefault());
                        // Bonus list entries are 0-based, but label ids are 1-based, so entry 0
                        // fills DayText_1.
                        DaysStates.FindAllById<BitmapTextNode>($"DayText_{i + 1}").DoForEach(e => e.Text = dayPercents);
                    }

                    _daysStates.SendEventIfNeeded("day" + daysInARow.ToString());

                    if (dailyBonusInfo.TimeToNextFreeAttempt.HasValue)
                    {
                        // Day 7 uses the special check mark; any other day with a pending free
                        // attempt uses the normal one.
                        if (daysInARow == 7)
                        {
                            Check_check_special_show();
                        }
                        else
                        {
                            Check_check_show();
                        }
                    }
                    else
                    {
                        Check_check_hide();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Exception in SetupDayBonus", ex);
                    res = false;
                }
            });
            return res;
        }

        /// <summary>
        /// Disables all spin and buy controls, hides the bottom panel, starts the rotation of the
        /// chosen wheel's innerWheel node, and swaps the background music for the spin sound.
        /// </summary>
        public void StartSpinning(int wheelIndex)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Node wheelNode = GetWheelNode(wheelIndex);
                Node wheel = wheelNode.FindById<Node>("innerWheel");

                DisableSpinButtons();
                SpinWheel(wheel);

                MainSound_stop_bg_sound();
                MainSound_play_spin_sound();
            });
        }

        /// <summary>
        /// The action starts at angle 0 and keeps running under _activator until SetPlayResult
        /// stops it. Calling this again replaces both fields, so only the latest spin can be
        /// stopped.
        /// </summary>
        public void SpinWheel(Node wheel)
        {
            _winAnimationFinished = false;
            _action = new WheelSpinAction(wheel, 0f, SectorAngle, _mainSound, AcceleratingTime, MaxWheelSpeed, false);
            _activator = new ActionActivator(Game) {Action = _action};
            _activator.Start();
        }

        /// <summary>
        /// Moves one step forward in the 1 to 3 cycle. Controls are locked first and the scene work
        /// runs on the game context. When called from a free spin, the bottom panel is not reset,
        /// and navigation and spin touches are not re-enabled here.
        /// </summary>
        public void MoveToNextWheel(bool isFromFreeSpin = false)
        {
            int nextWheelIndex = _currentWheelIndex + 1;
            nextWheelIndex = nextWheelIndex > 3 ? 1 : nextWheelIndex;
            EnableNavigateWheelsButtons(false);
            _gWheelsClientEvents.ShowWheel(nextWheelIndex);
            EnableSpinTouches(false);
            ContextMarshaller.Marshal(Game, async () =>
            {
                HideRibbon();
                if (!isFromFreeSpin)
                {
                    ResetBottomPanel();
                }

                // Event names join the lowercased wheel names. Going from 3 to 1 sends
                // "epic_to_bonus".
                Wheels.SendEventIfNeeded(
                    $"{GetWheelNodeName(_currentWheelIndex).ToLower()}_to_{GetWheelNodeName(nextWheelIndex).ToLower()}");
                _currentWheelIndex = nextWheelIndex;
                // The buy buttons are rebuilt 300 ms later on the game context. The index is read
                // when that runs, so a newer move within those 300 ms makes this rebuild use the
                // newer wheel.
                _ = GameTimer.Wait(300).ContinueWith(obj => ContextMarshaller.MarshalAsync(Game, () => SetupPaymentPage(_paymentPage, _currentWheelIndex)));
                UpdateBundles();
                EnableLampsForCurrentWheel();
                ShowRibbon();
                
                await Task.Delay(WinDelay);
                if (!isFromFreeSpin)
                {
                    EnableNavigateWheelsButtons(true);
                    EnableSpinTouches(true);
                }
            });
        }

        /// <summary>
        /// Mirror of MoveToNextWheel for the backward step. It always resets the bottom panel and
        /// always unlocks the controls after WinDelay.
        /// </summary>
        public void MoveToPreviousWheel()
        {
            // Wraps 1 back to 3. Any index at or below 1, including the free wheel 0, goes to 3.
            int previousWheelIndex = _currentWheelIndex - 1;
            previousWheelIndex = previousWheelIndex <= 0 ? 3 : previousWheelIndex;
            EnableNavigateWheelsButtons(false);
            _gWheelsClientEvents.ShowWheel(previousWheelIndex);
            EnableSpinTouches(false);
            ContextMarshaller.Marshal(Game, async () =>
            {
                HideRibbon();
                ResetBottomPanel();
                Wheels.SendEventIfNeeded(
                    $"{GetWheelNodeName(_currentWheelIndex).ToLower()}_to_{GetWheelNodeName(previousWheelIndex).ToLower()}");
                _currentWheelIndex = previousWheelIndex;
                _ = GameTimer.Wait(300).ContinueWith(obj => ContextMarshaller.MarshalAsync(Game, () => SetupPaymentPage(_paymentPage, _currentWheelIndex)));
                UpdateBundles();
                EnableLampsForCurrentWheel();
                ShowRibbon();
                
                await Task.Delay(WinDelay);
                EnableNavigateWheelsButtons(true);
                EnableSpinTouches(true);
            });
        }
        
        /// <summary>
        /// Hides and reshows whichever panel _needDisplayRetentionBar selects, 300 ms apart.
        /// Callers do not await it, so it runs alongside the wheel transition.
        /// </summary>
        private async Task ResetBottomPanel()
        {
            HideBottomPanel();
            await Task.Delay(300);
            ShowBottomPanel();
        }

        /// <summary>
        /// Lights only the current wheel's lamps and dims its two neighbours, using the same wrap
        /// rule as navigation.
        /// </summary>
        private void EnableLampsForCurrentWheel()
        {
            int nextWheelIndex = _currentWheelIndex + 1;
            nextWheelIndex = nextWheelIndex > 3 ? 1 : nextWheelIndex;

            int previousWheelIndex = _currentWheelIndex - 1;
            previousWheelIndex = previousWheelIndex <= 0 ? 3 : previousWheelIndex;
            GetWheelNode(_currentWheelIndex).FindById("lamps").SendEventIfNeeded("default");
            GetWheelNode(previousWheelIndex).FindById("lamps").SendEventIfNeeded("dis");
            GetWheelNode(nextWheelIndex).FindById("lamps").SendEventIfNeeded("dis");
        }

        /// <summary>
        /// Leaves the free wheel for the given wheel. The transition gets 2.5 s before spins are
        /// touchable. The buy panel appears 300 ms after bundles are updated, and after 400 ms more
        /// the multiplier animation plays on all three paid wheels before navigation returns.
        /// </summary>
        public void FromFreeToIndex(int wheelIndex)
        {
            _currentWheelIndex = wheelIndex;
            _gWheelsClientEvents.ShowWheel(_currentWheelIndex);
            ShowNavigateWheelsButtons(false);
            EnableSpinTouches(false);
            ContextMarshaller.Marshal(Game, async () =>
            {
                HideBottomPanel();
                // Built from the target name only, so index 2 sends "free_to_mega".
                Wheels.SendEventIfNeeded($"free_to_{ GetWheelNodeName(wheelIndex).ToLower()}");
                await Task.Delay(2500);
                EnableSpinTouches(true);
                if (_currentWheelIndex == 3)
                {
                    ShowStartJackpotAnimation();
                }

                ShowSellRibbon();
                EnableLampsForCurrentWheel();
                UpdateBundles();
                await Task.Delay(300);
                SetupPaymentPage(_paymentPage, _currentWheelIndex);
                ShowBottomPanel();
                await Task.Delay(400);
                await ShowMultiplierAnimation(true);
                ShowNavigateWheelsButtons(true);
                ShowPromotionRibbon();
                // Consumed here so later moves between wheels do not replay the multiplier effect.
                _needShowMultiplierAnimation = false;
            });
        }

        /// <summary>
        /// Jumps from the current wheel to any wheel. _currentWheelIndex only changes inside the
        /// marshalled delegate, so the transition event starts from the wheel shown before the
        /// call.
        /// </summary>
        public void FromAnyToIndex(int wheelIndex)
        {
            _gWheelsClientEvents.ShowWheel(wheelIndex);
            ShowNavigateWheelsButtons(false);
            EnableSpinTouches(false);
            ContextMarshaller.Marshal(Game, async () =>
            {
                HideRibbon();
                // Not awaited, so the panel cycles while the transition event is sent.
                ResetBottomPanel();
                Wheels.SendEventIfNeeded(
                    $"{GetWheelNodeName(_currentWheelIndex).ToLower()}_to_{GetWheelNodeName(wheelIndex).ToLower()}");
                _currentWheelIndex = wheelIndex;
                EnableLampsForCurrentWheel();
                ShowSellRibbon();
                await Task.Delay(WinDelay);
                if (_currentWheelIndex == 3)
                {
                    ShowStartJackpotAnimation();
                }

                ShowNavigateWheelsButtons(true);
                EnableSpinTouches(true);
                UpdateBundles();
                SetupPaymentPage(_paymentPage, _currentWheelIndex);
                ShowBottomPanel();
                Next.IsTouchable = true;
                await Task.Delay(200);
                await ShowMultiplierAnimation(true);
                ShowPromotionRibbon();
                _needShowMultiplierAnimation = false;
            });
        }

        /// <summary>
        /// First entry into a wheel. When isStatic is true, the wheel appears in its final state,
        /// the 300 ms and 400 ms pauses are skipped, and the multiplier animation is not played.
        /// The pending flag is still cleared, so a static entry consumes it.
        /// </summary>
        public void FromDefaultToIndex(int wheelIndex, bool isStatic)
        {
            _currentWheelIndex = wheelIndex;
            _gWheelsClientEvents.ShowWheel(_currentWheelIndex);
            ShowNavigateWheelsButtons(false);
            EnableSpinTouches(false);
            ContextMarshaller.Marshal(Game, async () =>
            {
                await ShowWheelWithIndex(wheelIndex, isStatic);
                ShowNavigateWheelsButtons(true);
                EnableSpinTouches(true);
                ShowSellRibbon();
                EnableLampsForCurrentWheel();
                UpdateBundles();
                if (_currentWheelIndex == 3)
                {
                    ShowStartJackpotAnimation();
                }

                if (!isStatic)
                {
                    await Task.Delay(300);
                }

                SetupPaymentPage(_paymentPage, _currentWheelIndex);
                ShowBottomPanel();
                if (!isStatic)
                {
                    await Task.Delay(400);
                    await ShowMultiplierAnimation(true);
                }

                ShowPromotionRibbon();
                _needShowMultiplierAnimation = false;
            });
        }

        /// <summary>
        /// Plays the entry animation for wheels 1 to 3 and waits for its length: 1.9 s, 1.3 s or
        /// 2.5 s. Static entries jump straight to the final state with no wait. Any other index,
        /// including 0, does nothing.
        /// </summary>
        private async Task ShowWheelWithIndex(int wheelIndex, bool isStatic)
        {
            switch (wheelIndex)
            {
                case 1:
                    if (!isStatic)
                    {
                        Wheels_show_bonus();
                        await Task.Delay(1900);
                    }
                    else
                    {
                        Wheels_show_bonus_static();
                    }

                    break;
                case 2:
                    if (!isStatic)
                    {
                        Wheels_show_mega();
                        await Task.Delay(1300);
                    }
                    else
                    {
                        Wheels_show_mega_static();
                    }

                    break;
                case 3:
                    if (!isStatic)
                    {
                        Wheels_show_epic();
                        await Task.Delay(2500);
                    }
                    else
                    {
                        Wheels_show_epic_static();
                    }

                    break;
            }
        }
        
        /// <summary>
        /// Sets both touchability and the visual state of the back and next buttons.
        /// EnableNavigateWheelsButtons below only changes touchability.
        /// </summary>
        public void ShowNavigateWheelsButtons(bool enable)
        {
            EnableNavigateWheelsButtons(enable);
            if (enable)
            {
                back_up();
                next_up();
            }
            else
            {
                back_dis();
                next_dis();
            }
        }
        
        public void EnableNavigateWheelsButtons(bool enable)
        {
            Next.IsTouchable = enable;
            Back.IsTouchable = enable;
        }

        #endregion

        #region Play action

        /// <summary>
        /// Lets the wheel spin for DelayBeforeSlowingDown, then finds the landing sector for the
        /// given round. It points the fake sector and its value label at that sector, decelerates
        /// onto it, stops the activator and waits WinDelay before cutting the spin sound. When no
        /// roll matches the round, no stop is issued here.
        /// </summary>
        public async Task SetPlayResult(DailyBonusWheelResultDTO result, int wheelIndex)
        {
            await GameTimer.Wait(DelayBeforeSlowingDown).ConfigureAwait(false);
            // The last roll with a matching round wins when several are listed; a missing round
            // counts as 0.
            RollIndexDTO wheelInfo = result.Info.RollIndexes.LastOrDefault(r => r.Round.GetValueOrDefault() == wheelIndex);
            if (wheelInfo != null)
            {
                // Wheels are ordered by round so a list position matches a wheel index. The
                // lookup, the nodes and the wedge all use _currentWheelIndex, while the roll
                // search uses the wheelIndex argument.
                List<WheelsDTO> wheels = _currentDailyBonusInfoDTO.Wheels.OrderBy(w => w.Round.GetValueOrDefault()).ToList();
                Node fakeSector = GetWheelNode(_currentWheelIndex).BfSearch<Node>("fakeSector");
                fakeSector.SendEventIfNeeded($"sector_{wheelInfo.Index.GetValueOrDefault()}");
                Node fakeSectorValue = GetWheelNode(_currentWheelIndex).BfSearch<Node>("fakeSectorValue");
                fakeSectorValue.SendEventIfNeeded($"sector_{wheelInfo.Index.GetValueOrDefault()}");

                var wedge = wheels[_currentWheelIndex].Wedges[wheelInfo.Index.GetValueOrDefault()];
                // Both win variants get the full, undivided value, because the divider is 1.
                SetupWheelWedge(_currentWheelIndex, wedge, fakeSectorValue.FindById("NormalWin"),
                    _currentDailyBonusInfoDTO.GrandPrize.GetValueOrDefault(), 1d);
                SetupWheelWedge(_currentWheelIndex, wedge, fakeSectorValue.FindById("RedWin"),
                    _currentDailyBonusInfoDTO.GrandPrize.GetValueOrDefault(), 1d);

                // Example: sector 3 stops at 360 minus 67.5, which is 292.5, after two full turns.
                await _action.StopWheel(360 - wheelInfo.Index.GetValueOrDefault() * SectorAngle, FullSpinsBeforeStop).ConfigureAwait(false);
                _activator.Stop();
                await GameTimer.Wait(WinDelay).ConfigureAwait(false);
                MainSound_no_spin_sound();
            }
        }

        /// <summary>
        /// Builds one timed sequence. The lamp win and the sector win run in parallel; the sector
        /// win also refreshes the streak bar and then holds for 3000. After that, the values and
        /// prices are reloaded from the new result and the sector highlight is cleared.
        /// </summary>
        public void ShowWin(DailyBonusWheelResultDTO playResult,
            DailyBonusWheelInfoDTO oldDailyBonusInfoDTO, PaymentPageDTO paymentPage, int wheelIndex, bool showBundles)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Node wheelNode = GetWheelNode(_currentWheelIndex);
                AbstractIntervalAction daysAction = new SequenceIntervalAction(
                    new FuncIntervalAction(
                        () =>
                        {
                            // Sending "no_win" before "win" resets the highlight, so a repeated
                            // win on the same wheel plays again.
                            wheelNode.FindById("sectorWin").SendEventIfNeeded("no_win");
                            wheelNode.FindById("sectorWin").SendEventIfNeeded("win");
                            SetupDayBonus(playResult.Info);
                        }, true),
                    new EmptyIntervalAction(3000)
                );

                AbstractIntervalAction lampAction = new FuncIntervalAction(
                    () => { wheelNode.FindById("lamps").SendEventIfNeeded("win"); }, true);

                AbstractIntervalAction bundlesAction = new FuncIntervalAction(
                    () =>
                    {
                        // Passing -1 makes SetupRoundAttempts write the new counts directly
                        // instead of playing the purchase animation.
                        InitMegaWheel(playResult.Info, oldDailyBonusInfoDTO, paymentPage, -1);
                        wheelNode.FindById("sectorWin").SendEventIfNeeded("no_win");
                    }, true);

                _winActionActivator?.Stop();
                _winActionActivator = new ActionActivator(Game)
                {
                    Action = new SequenceIntervalAction(new ParallelIntervalAction(lampAction, daysAction), bundlesAction)
                };
                _winActionActivator.Start();
                // The coin sound is stopped before it is played, which restarts it when a previous
                // coin sound is still running.
                MainSound_no_coin_sound();
                MainSound_play_coin_sound();
            });
        }

        public void PlayBgSound()
        {
            MainSound_play_bg_sound();
        }

        public void ShowBottomPanel()
        {
            if (_needDisplayRetentionBar)
            {
                BottomPanelController_show_retention_bar();
            }
            else
            {
                BottomPanelController_show_buyPanel();
            }
        }
        
        /// <summary>
        /// Unlike ShowBottomPanel, this shows nothing when the buy panel is the selected panel.
        /// </summary>
        public void ShowRetentionBarIfNeeded()
        {
            if (_needDisplayRetentionBar)
            {
                BottomPanelController_show_retention_bar();
            }
        }

        public void HideBottomPanel()
        {
            if (_needDisplayRetentionBar)
            {
                BottomPanelController_hide_retention_bar();
            }
            else
            {
                BottomPanelController_hide_buyPanel();
            }
        }

        public void UpdateBundles()
        {
            if (_needDisplayBundles)
            {
                BuyPanel_BuyPanel_show();
            }
            else
            {
                BuyPanel_BuyPanel_empty();
            }
        }
        
        private void HideBundles()
        {
            BuyPanel_BuyPanel_empty();
        }

        private void ShowRibbon()
        {
            ShowSellRibbon();
            ShowPromotionRibbon();
        }

        /// <summary>
        /// The sale flag appears only when the current wheel is on sale and bundles are being
        /// displayed. It reuses the same flag node as the promotion ribbon.
        /// </summary>
        private void ShowSellRibbon()
        {
            if (_isWheelSale[_currentWheelIndex] && _needDisplayBundles)
            {
                GetWheelNode(_currentWheelIndex).FindById("flag_content").SendEventIfNeeded("sale");
                GetWheelNode(_currentWheelIndex).FindById("flag").SendEventIfNeeded("flag_on");
            }
        }

        private void ShowPromotionRibbon()
        {
            if (_isMultiplier)
            {
                GetWheelNode(_currentWheelIndex).FindById("flag").SendEventIfNeeded("flag_on");
            }
        }

        /// <summary>
        /// Sends "flag_off" only from an active "flag_on" state, so hiding an already hidden flag
        /// sends nothing.
        /// </summary>
        private void HideRibbon()
        {
            Node flag = GetWheelNode(_currentWheelIndex).FindById("flag");
            if (flag.StateMachine.AnyActiveState("flag_on"))
            {
                flag.SendEventIfNeeded("flag_off");
            }
        }

        #endregion

        #region SetupSectors

        /// <summary>
        /// Stores the info for SetPlayResult and updates the price or spin display for wheels 1 to
        /// 3. It then labels every sector of every wheel.
        /// </summary>
        private void SetupValues(DailyBonusWheelInfoDTO dailyBonusInfo,
            DailyBonusWheelInfoDTO oldDailyBonusInfoDTO, int buyOptionIndex)
        {
            _currentDailyBonusInfoDTO = dailyBonusInfo;

            SetupRoundAttempts(1, _bonusWheelView.PriceStates, dailyBonusInfo, buyOptionIndex);
            SetupRoundAttempts(2, _megaWheelView.PriceStates, dailyBonusInfo, buyOptionIndex);
            SetupRoundAttempts(3, _epicWheelView.PriceStates, dailyBonusInfo, buyOptionIndex);

            var wheels = dailyBonusInfo.Wheels.OrderBy(w => w.Round.GetValueOrDefault()).ToList();
            double crmMultiplier = GetCrmMultiplier(dailyBonusInfo);
            // While a multiplier animation is pending, the base labels show values divided by the
            // multiplier and the "_new" labels show full values. With a multiplier of 3, a
            // 3000-coin wedge reads 1000 before the effect and 3000 on the new labels.
            if (crmMultiplier > 1d && _needShowMultiplierAnimation)
            {
                SetupWheelValues(wheels, "BonusWin_{0}", dailyBonusInfo, crmMultiplier);
                SetupWheelValues(wheels, "BonusWin_{0}_new", dailyBonusInfo, 1d);
            }
            else
            {
                SetupWheelValues(wheels, "BonusWin_{0}", dailyBonusInfo, 1d);
            }
        }

        /// <summary>
        /// Returns the "coinsMultiplier" entry when present; otherwise returns 1, meaning no
        /// multiplier.
        /// </summary>
        private double GetCrmMultiplier(DailyBonusWheelInfoDTO dailyBonusInfo)
        {
            double crmMultiplier = 1d;
            if (dailyBonusInfo.CrmMultipliers != null && dailyBonusInfo.CrmMultipliers.ContainsKey("coinsMultiplier"))
            {
                return dailyBonusInfo.CrmMultipliers["coinsMultiplier"];
            }

            return crmMultiplier;
        }

        /// <summary>
        /// Labels each sector node named by the pattern with its wedge, dividing coin and jackpot
        /// amounts by divider. List position i goes to wheel index i, so the first wheel by round
        /// is drawn on the free wheel; wheels beyond index 3 have no node and are skipped.
        /// </summary>
        private void SetupWheelValues(List<WheelsDTO> wheels, string sectorPattern,
            DailyBonusWheelInfoDTO dailyBonusInfo, double divider = 1d)
        {
            for (int wheelIndex = 0; wheelIndex < wheels.Count; wheelIndex++)
            {
                var wheel = wheels[wheelIndex];
                var wheelNode = GetWheelNode(wheelIndex);
                if (wheelNode != null)
                {
                    // The multiplier text is written only for a divider meaningfully above 1. With
                    // a divider of 1 the text keeps its previous value.
                    if (divider - 1d > double.Epsilon)
                    {
                        wheelNode.BfSearch<BitmapTextNode>("CrmMultiplierTxt").Text = NumberFormatter.Format(divider);
                    }

                    for (int sectorNumber = 0; sectorNumber < wheel.Wedges.Count; sectorNumber++)
                    {
                        var sectorInfo = wheel.Wedges[sectorNumber];
                        Node sector = wheelNode.BfSearch<Node>(string.Format(sectorPattern, sectorNumber));
                        SetupWheelWedge(wheelIndex, sectorInfo, sector, dailyBonusInfo.GrandPrize.GetValueOrDefault(),
                            divider);
                    }
                }
            }
        }

        private void ShowStartJackpotAnimation()
        {
            // Plays the win highlight on the epic wheel as an entry effect. The null-conditional
            // calls make a missing node do nothing.
            _epicWheelView?.FindById("sectorWin")?.SendEventIfNeeded("win");
        }

        /// <summary>
        /// Makes the sector visible and picks its look from the wedge type, compared against each
        /// type's description string. Unmatched types show a coin amount. A null sector is ignored.
        /// </summary>
        private void SetupWheelWedge(int wheelIndex, DailyBonusWheelExposableWedgeDTO wedge, Node sector,
            double grandPrize, double divider)
        {
            if (sector != null)
            {
                sector.Visible = true;

                if (wedge.Type == MegaBonusConstants.SectorTypes.XpBooster.GetDescription())
                {
                    int multiplier = (int) wedge.Params.Multiplier.GetValueOrDefault();
                    int spins = (int) wedge.Params.Count.GetValueOrDefault();
                    int value = (int) wedge.Value.GetValueOrDefault();
                    // Values above 60 are shown divided by 60 with the "hours" state, so 150 shows
                    // "2"; 60 or less, such as 45, is shown as is with "minutes".
                    if (value > 60)
                    {
                        sector.BfSearch<BitmapTextNode>("timerText").Text = (value / 60).ToString();
                        sector.FindById("XPDuration").SendEventIfNeeded("hours");
                    }
                    else
                    {
                        sector.BfSearch<BitmapTextNode>("timerText").Text = value.ToString();
                        sector.FindById("XPDuration").SendEventIfNeeded("minutes");
                    }

                    // A spin count above 1 shows the multiplier badge with that count; otherwise
                    // only the timer look is used.
                    if (spins > 1)
                    {
                        sector.BfSearch<BitmapTextNode>("multiplierTxt").Text = spins.ToString();
                        sector.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
                    }
                    else
                    {
                        sector.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
                    }
                }
                else if (wedge.Type == MegaBonusConstants.SectorTypes.Advance.GetDescription())
                {
                    // Advance sectors show the next wheel's look, so a sector on wheel 1 gets
                    // "mega_wheel". On wheel 3 there is no next name, so no event is sent.
                    var nextWheelName = GetWheelNodeName(wheelIndex + 1);
                    if (nextWheelName != null)
                    {
                        sector.StateMachine.SendEvent(new ParamEvent<string>($"{nextWheelName.ToLower()}_wheel"));
                    }
                }
                else if (wedge.Type == MegaBonusConstants.SectorTypes.AddFreeSpins.GetDescription())
                {
                }
                else if (wedge.Type == MegaBonusConstants.SectorTypes.ContestBoosters.GetDescription())
                {
                    sector.BfSearch<BitmapTextNode>("multiplierTxt").Text = NumberFormatter.Format(wedge.Value.GetValueOrDefault());
                    // The value is truncated before the test, so 1.5 uses the plain
                    // "contest_booster" state while its text still shows the formatted 1.5.
                    if ((int)wedge.Value.GetValueOrDefault() > 1)
                    {
                        sector.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
                    }
                    else
                    {
                        sector.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
                    }
                }
                else if (wedge.Type == MegaBonusConstants.SectorTypes.MegaBonus.GetDescription())
                {
                    sector.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
                    // Example: a grand prize of 1,000,000 with a divider of 4 is floored to
                    // 250,000 before short formatting.
                    sector.BfSearch<BitmapTextNode>("jackpotTxt").Text =
                        NumberFormatter.FormatCoinsShort2RoundDown(Math.Floor(grandPrize / divider), 10_000);
                }
                else
                {
                    sector.StateMachine.SendEvent(new ParamEvent<string>("coins"));
                    // A missing value leaves the coin text empty rather than showing zero.
                    sector.BfSearch<BitmapTextNode>("coinsTxt").Text =
                        wedge.Value.HasValue
                            ? NumberFormatter.FormatCoinsShort2RoundDown(Math.Floor(wedge.Value.Value / divider),
                                10_000)
                            : string.Empty;
                }
            }
        }

        /// <summary>
        /// For each paid wheel 1 to 3, shows the price of the first FreeSpins option on that
        /// wheel's spin button. Every wheel must have exactly four FreeSpins options; the first
        /// wheel that does not makes this return false, leaving earlier wheels already set.
        /// </summary>
        public bool SetupSpinButtonsPrice(PaymentPageDTO paymentPage)
        {
            for (int i = 1; i < 4; i++)
            {
                var wheelPaymentOptions = paymentPage.PaymentOptions.GetPaymentOptionsByWheel(i);
                var freeSpinsPaymentOptions = wheelPaymentOptions.GetPaymentOptionsByType(PaymentOptionType.FreeSpins);

                if (freeSpinsPaymentOptions.Count != 4)
                {
                    Log.Warn($"FreeSpins options for MegaWheel doesn't configured properly");
                    return false;
                }

                if (i == 1)
                {
                    _bonusWheelView.PriceSpinTxt.SetupLocalPriceSafe(_priceFormatter, freeSpinsPaymentOptions[0]);
                }

                if (i == 2)
                {
                    _megaWheelView.PriceSpinTxt.SetupLocalPriceSafe(_priceFormatter, freeSpinsPaymentOptions[0]);
                }

                if (i == 3)
                {
                    _epicWheelView.PriceSpinTxt.SetupLocalPriceSafe(_priceFormatter, freeSpinsPaymentOptions[0]);
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the three buy buttons for one wheel from FreeSpins options 1 to 3, where option
        /// i drives BuyWheelSpinsBtn_(i-1); option 0 is the single-spin price used elsewhere. It
        /// returns false without touching any button when the page has no options or not exactly
        /// four.
        /// </summary>
        public bool SetupPaymentPage(PaymentPageDTO paymentPage, int wheelIndex)
        {
            var wheelPaymentOptions = paymentPage.PaymentOptions?.GetPaymentOptionsByWheel(wheelIndex);
            var freeSpinsPaymentOptions = wheelPaymentOptions?.GetPaymentOptionsByType(PaymentOptionType.FreeSpins);

            if (freeSpinsPaymentOptions == null ||
                freeSpinsPaymentOptions.Count != 4)
            {
                Log.Warn($"FreeSpins options for MegaWheel doesn't configured properly");
                return false;
            }

            // Only options that carry extra purchase items get new bundle views. Their holders are
            // cleared and the old children disposed before the new view is added, so a rebuild
            // replaces the items.
            for (int i = 1; i < 4; i++)
            {
                if (freeSpinsPaymentOptions[i].ExtraPurchaseItems != null &&
                    freeSpinsPaymentOptions[i].ExtraPurchaseItems.Any())
                {
                    var spinBtn = FindById($"BuyWheelSpinsBtn_{i - 1}");
                    var collectiblesHolders = new List<Node>
                    {
                        spinBtn?.FindById("CollectiblesHolder"),
                        spinBtn?.FindById("CollectiblesHolder_1"),
                    };

                    // The item position selects the holder, so item 0 goes to CollectiblesHolder
                    // and item 1 to CollectiblesHolder_1.
                    for (var index = 0; index < freeSpinsPaymentOptions[i].ExtraPurchaseItems.Count; index++)
                    {
                        var extraPurchaseItem = freeSpinsPaymentOptions[i].ExtraPurchaseItems[index];
                        var collectionItemView = CreateBundleItemView(extraPurchaseItem);
                        if (collectionItemView != null && spinBtn != null && collectiblesHolders[index] != null)
                        {
                            collectionItemView.Initialize();

                            _parameterHelper.SetupExtraPurchaseItem(GetSceneType(extraPurchaseItem), collectionItemView,
                                extraPurchaseItem, true);

                            collectiblesHolders[index].RemoveAllChildren(ComponentRemoveMode.Dispose);
                            collectiblesHolders[index].AddChild(collectionItemView);
                        }
                    }
                }
            }

            // Cleared before the loop so the flag reflects only this page's options.
            _isWheelSale[wheelIndex] = false;
            for (int i = 1; i < 4; i++)
            {
                Node spinBtn = FindById($"BuyWheelSpinsBtn_{i - 1}");
                BitmapTextNode buyPriceText = spinBtn.FindById<BitmapTextNode>("bonus_price");
                BitmapTextNode regularMultiplierText = spinBtn.FindById<BitmapTextNode>("bonus_multiplier_old");
                BitmapTextNode crmMultiplierText = spinBtn.FindById<BitmapTextNode>("bonus_multiplier");
                Node bonusCrmStates = spinBtn.FindById("BonusCrmStates");
                Node wheels = spinBtn.FindById("wheels");

                string wheelName;
                // The state sent to each button's wheels node: 1 gives "mega", 2 gives "epic", and
                // any other index gives "grand".
                switch (wheelIndex)
                {
                    case 1: wheelName = "mega";
                        break;
                    case 2: wheelName = "epic";
                        break;
                    default: wheelName = "grand";
                        break;
                }

                buyPriceText.SetupLocalPriceSafe(_priceFormatter, freeSpinsPaymentOptions[i]);
                regularMultiplierText.Text = NumberFormatter.Format(freeSpinsPaymentOptions[i].StartValue);
                crmMultiplierText.Text = NumberFormatter.Format(freeSpinsPaymentOptions[i].EndValue);

                // An option counts as a sale when its end value differs from its start value.
                // Example: start 2 and end 3 gives "crm", and one extra item makes it "crm_two";
                // equal values with two items give "regular_three".
                bool needCrmMultiplier =
                    Math.Abs(freeSpinsPaymentOptions[i].EndValue - freeSpinsPaymentOptions[i].StartValue) >
                    double.Epsilon;
                _isWheelSale[wheelIndex] = _isWheelSale[wheelIndex] || needCrmMultiplier;
                string wheelStateName = needCrmMultiplier ? "crm" : "regular";
                
                if (freeSpinsPaymentOptions[i].ExtraPurchaseItems != null &&
                    freeSpinsPaymentOptions[i].ExtraPurchaseItems.Count == 1)
                {
                    wheelStateName += "_two";
                }

                if (freeSpinsPaymentOptions[i].ExtraPurchaseItems != null &&
                    freeSpinsPaymentOptions[i].ExtraPurchaseItems.Count == 2)
                {
                    wheelStateName += "_three";
                }
                
                bonusCrmStates.SendEventIfNeeded(wheelStateName);
                wheels.SendEventIfNeeded(wheelName);

            }

            return true;
        }

        /// <summary>
        /// Recomputes the sale flag for all four wheel indices from one page without touching any
        /// node. A wheel without exactly four FreeSpins options keeps its previous flag. It always
        /// returns true.
        /// </summary>
        public bool SetupSales(PaymentPageDTO paymentPage)
        {
            for (int wheelIndex = 0; wheelIndex < 4; wheelIndex++)
            {
                var wheelPaymentOptions = paymentPage.PaymentOptions.GetPaymentOptionsByWheel(wheelIndex);
                var freeSpinsPaymentOptions = wheelPaymentOptions.GetPaymentOptionsByType(PaymentOptionType.FreeSpins);
                if (freeSpinsPaymentOptions.Count != 4)
                {
                    continue;
                }

                _isWheelSale[wheelIndex] = false;
                for (int optionIndex = 1; optionIndex < 4; optionIndex++)
                {
                    bool needCrmMultiplier =
                        Math.Abs(freeSpinsPaymentOptions[optionIndex].EndValue -
                                 freeSpinsPaymentOptions[optionIndex].StartValue) > double.Epsilon;
                    _isWheelSale[wheelIndex] = _isWheelSale[wheelIndex] || needCrmMultiplier;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Shows either the bought spin count or the price for one paid wheel. A wheel with no
        /// entry or zero attempts shows "price".
        /// </summary>
        private void SetupRoundAttempts(int index, Node node, DailyBonusWheelInfoDTO dailyBonusInfo, int buyOptionIndex)
        {
            if (dailyBonusInfo.RoundAttempts != null && dailyBonusInfo.RoundAttempts.ContainsKey(index) &&
                dailyBonusInfo.RoundAttempts[index] > 0)
            {
                // One attempt uses the singular animation state and more than one uses the plural,
                // so 3 gives "spins_anim".
                string spinsAnim = dailyBonusInfo.RoundAttempts[index] > 1 ? "spins_anim" : "spin_anim";

                // Uses the "free_" variant only when all of the wheel's attempts are free, which
                // requires entries in both the free and regular maps. Example: 2 attempts, all
                // free, gives "free_spins_anim".
                if (dailyBonusInfo.FreeRoundAttempts != null && dailyBonusInfo.FreeRoundAttempts.ContainsKey(index) &&
                    dailyBonusInfo.RegularRoundAttempts != null &&
                    dailyBonusInfo.RegularRoundAttempts.ContainsKey(index) &&
                    dailyBonusInfo.RoundAttempts[index] == dailyBonusInfo.FreeRoundAttempts[index])
                {
                    spinsAnim = "free_" + spinsAnim;
                }

                BitmapTextNode freeSpinsTextNode = node.FindById<BitmapTextNode>("FreeSpinsTxt");
                freeSpinsTextNode.Text = NumberFormatter.Format(dailyBonusInfo.RoundAttempts[index]);

                // The purchase animation plays only on the wheel being viewed and only when a real
                // buy option index is passed. In every other case the count is written and the
                // state entered at once.
                if (_currentWheelIndex != index || buyOptionIndex == -1)
                {
                    BitmapTextNode spinsTextNode = node.FindById<BitmapTextNode>("SpinsTxt");
                    spinsTextNode.Text = NumberFormatter.Format(dailyBonusInfo.RoundAttempts[index]);
                    node.SendEventIfNeeded(spinsAnim);
                }
                else
                {
                    // Started without awaiting, so it runs alongside the rest of the setup.
                    ShowSpinSuccessAnimation(node, NumberFormatter.Format(dailyBonusInfo.RoundAttempts[index]),
                        buyOptionIndex, spinsAnim);
                }
            }
            else
            {
                node.SendEventIfNeeded("price");
            }
        }

        /// <summary>
        /// Locks every spin and buy control, and also hides the bottom panel and stops the
        /// background animation. EnableSpinButtons reverses the controls but does not reshow the
        /// panel.
        /// </summary>
        public void DisableSpinButtons()
        {
            background_bg_no_anim();
            HideBottomPanel();
            _freeWheelView.spinBtn_dis();
            _bonusWheelView.spinBtn_dis();
            _megaWheelView.spinBtn_dis();
            _epicWheelView.spinBtn_dis();
            EnableSpinTouches(false);
            BuyWheelSpinsBtn_0.IsTouchable = false;
            BuyWheelSpinsBtn_0_dis();
            BuyWheelSpinsBtn_1.IsTouchable = false;
            BuyWheelSpinsBtn_1_dis();
            BuyWheelSpinsBtn_2.IsTouchable = false;
            BuyWheelSpinsBtn_2_dis();
        }

        public void EnableSpinButtons()
        {
            background_bg_anim();
            _freeWheelView.spinBtn_up();
            _bonusWheelView.spinBtn_up();
            _megaWheelView.spinBtn_up();
            _epicWheelView.spinBtn_up();
            EnableSpinTouches(true);
            BuyWheelSpinsBtn_0.IsTouchable = true;
            BuyWheelSpinsBtn_0_up();
            BuyWheelSpinsBtn_1.IsTouchable = true;
            BuyWheelSpinsBtn_1_up();
            BuyWheelSpinsBtn_2.IsTouchable = true;
            BuyWheelSpinsBtn_2_up();
        }

        /// <summary>
        /// Only changes touchability; the buttons' visual state is left alone.
        /// </summary>
        private void EnableSpinTouches(bool enable)
        {
            _freeWheelView.SpinBtn.IsTouchable = enable;
            _bonusWheelView.SpinBtn.IsTouchable = enable;
            _megaWheelView.SpinBtn.IsTouchable = enable;
            _epicWheelView.SpinBtn.IsTouchable = enable;
        }

        #endregion

        #region Offers

        /// <summary>
        /// Compensation items are keyed by their "currencyType" extra parameter, with the item type
        /// passed as the fallback argument. All other items use their type directly.
        /// </summary>
        public string GetSceneType(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            return extraPurchaseItem.Type == "compensation"
                ? extraPurchaseItem.TryGetExtraParam<string>("currencyType", extraPurchaseItem.Type)
                : extraPurchaseItem.Type;
        }

        /// <summary>
        /// Loads the bundle item scene variant for the item's resolved type. The caller checks the
        /// result for null before using it.
        /// </summary>
        public Node CreateBundleItemView(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            string sceneType = GetSceneType(extraPurchaseItem);
            Node itemView = _defaultSceneLoaderConfiguration.LoadDefaultScene("gWheels.bundleItem", sceneType);
            return itemView;
        }

        #endregion

        #region Setups

        /// <summary>
        /// Indices outside 0 to 3 return null, so callers that chain FindById on the result depend
        /// on a valid index.
        /// </summary>
        private Node GetWheelNode(int index)
        {
            switch (index)
            {
                case 0: return _freeWheelView;
                case 1: return _bonusWheelView;
                case 2: return _megaWheelView;
                case 3: return _epicWheelView;
                default: return null;
            }
        }

        /// <summary>
        /// The lowercased names form transition events such as "bonus_to_mega" and advance-sector
        /// states. Null outside 0 to 3 is what stops an advance sector on the last wheel from
        /// getting a state.
        /// </summary>
        private string GetWheelNodeName(int index)
        {
            switch (index)
            {
                case 0: return "Free";
                case 1: return "Bonus";
                case 2: return "Mega";
                case 3: return "Epic";
                default: return null;
            }
        }

        #endregion
    }
}
