/*
 * Runs a three-wheel bonus screen with Bonus, Mega and Epic wheels. It fills price and pack texts
 * from a payment page, labels each wheel's wedges and booster panels from the wheel info, and
 * counts up the spin badges. It drives the spin cycle: StartSpinning starts the spin, the awaited
 * SetPlayResult stops the wheel on the winning sector, and ShowWin plays the win animation and
 * then rebuilds the screen from the new info. Three activators and the _winAnimationFinished flag
 * carry state between these calls. Public wheel indices are 1-based, while GetWheelNodeName and
 * the pin helpers take 0-based ones.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Contexts;
using Solrivex.Common.Gameplay.Complete;
using Solrivex.Common.Gameplay.Domain.Entities;
using Solrivex.Common.Services;
using Solrivex.Common.Services.Resources;
using Solrivex.Common.Stages.SendMySq;
using Solrivex.Common.Util;
using static Solrivex.Common.Util.Diff;
using Solrivex.Features.CommonModules.Net;
using Solrivex.Features.CommonModules.Progressbar;
using Solrivex.Features.MegaBonus;
using Solrivex.Features.MegaBonus.UI.Actions;
using Solrivex.Features.MegaBonusV2.Model.Model;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Payment.Params;
using Solrivex.Network.Api.Progressbar.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Network.Api.Bonus.Dto;
using Autofac;

namespace Solrivex.Features.MegaBonusV2.UI
{
    public class TripleMegaBonusView : BonusWheel_newViewBase
    {
        /// <summary>
        /// Runs the current wheel spin. IsSpinning reads it, and SetPlayResult stops it once the
        /// wheel has settled.
        /// </summary>
        private ActionActivator _activator;
        /// <summary>
        /// Runs the win-display sequence built in ShowWin. The old one is stopped before it is
        /// replaced, so two sequences never overlap.
        /// </summary>
        private ActionActivator _winActionActivator;
        /// <summary>
        /// Runs the spin-counter animation. PlayCoinsAnimation restarts it, and StopCoinsAnimation
        /// ends it.
        /// </summary>
        private ActionActivator _coinsActivator;
        /// <summary>
        /// Kept so SetPlayResult can call StopWheel on the same action SpinWheel started. SpinWheel
        /// must therefore run before SetPlayResult.
        /// </summary>
        private WheelSpinAction _action;
        /// <summary>
        /// One sector spans 22.5 degrees, so a full turn holds 16 sectors. The stop angle in
        /// SetPlayResult is a multiple of this value.
        /// </summary>
        private const float SectorAngle = 22.5f;
        /// <summary>
        /// AcceleratingTime and MaxWheelSpeed are passed unchanged into WheelSpinAction, which
        /// decides how to use them.
        /// </summary>
        private const int AcceleratingTime = 1000;
        private const double MaxWheelSpeed = 0.36;
        /// <summary>
        /// SetPlayResult waits this long before it starts slowing the wheel, and waits WinDelay
        /// after the stop before cutting the spin sound.
        /// </summary>
        private const int DelayBeforeSlowingDown = 1000;
        private const int WinDelay = 500;
        private const int FullSpinsBeforeStop = 2;
        /// <summary>
        /// Starts true, so nothing is pending before the first spin. SpinWheel sets it false, and
        /// only the final step of ShowWin sets it true again.
        /// </summary>
        private bool _winAnimationFinished = true;

        public TripleMegaBonusView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Stays false until the first spin creates an activator. After that it is true only while
        /// the spin action is not done.
        /// </summary>
        public bool IsSpinning => _activator != null && _activator.Action != null && !_activator.Action.IsDone;

        public bool WinAnimationFinished => _winAnimationFinished;

        /// <summary>
        /// The delegate writes res. Because res is read right after Marshal returns, false is
        /// reported only if the delegate has already run and thrown by then. Payment texts are set
        /// before wheel values.
        /// </summary>
        public bool InitMegaWheel(DailyBonusWheelInfo dailyBonusInfo, DailyBonusWheelInfo oldDailyBonusInfo, PaymentPage paymentPage)
        {
            bool res = true;
            this.Game.Marshal(
                () =>
                {
                    try
                    {
                        SetupPaymentPage(paymentPage);
                        SetupValues(dailyBonusInfo, oldDailyBonusInfo);
                    }
                    catch (Exception excpt)
                    {
                        Log.Error("Exceprion in InitMegaWheel", excpt);
                        res = false;
                    }
                });
            return res;
        }

        /// <summary>
        /// Reads options for wheels 1, 2 and 3. For each wheel, spin option 0 gives the main button
        /// price, and options 1 and 2 give the two pack offers (price plus EndValue). The first
        /// Bundle option gives the pin offer. If any wheel lacks exactly three spin options, it
        /// logs a warning and returns false before it changes any text, bundle texts included.
        /// </summary>
        public bool SetupPaymentPage(PaymentPage paymentPage)
        {
            var bonusCoinsOptions = paymentPage.PaymentOptions.GetPaymentOptionsByWheel(1);
            var megaCoinsOptions = paymentPage.PaymentOptions.GetPaymentOptionsByWheel(2);
            var epicCoinsOptions = paymentPage.PaymentOptions.GetPaymentOptionsByWheel(3);
            var bonusBundles = bonusCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Bundle).FirstOrDefault();
            var megaBundles = megaCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Bundle).FirstOrDefault();
            var epicBundles = epicCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Bundle).FirstOrDefault();
            var bonusOptions = bonusCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Spin);
            var megaOptions = megaCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Spin);
            var epicOptions = epicCoinsOptions.GetPaymentOptionsByType(PaymentOptionType.Spin);
            // Example: if the mega wheel has only two spin options, nothing is written and the
            // result is false.
            if (bonusOptions.Count != 3 || megaOptions.Count != 3 || epicOptions.Count != 3)
            {
                Log.Warn("FreeSpins options for MegaWheel doesn't configured properly");
                return false;
            }
            // paysing
            _bonusSpinBtnPriceStatesPriceText.Text = bonusOptions[0].Price.FormatMoney();
            _bonusPinPriceText_0.Text = bonusOptions[1].Price.FormatMoney();
            _bonusSpinsText_0.Text = bonusOptions[1].EndValue.Format(2);
            _bonusPinPriceText_1.Text = bonusOptions[2].Price.FormatMoney();
            _bonusSpinsText_1.Text = bonusOptions[2].EndValue.Format(2);
            _megaSpinBtnPriceStatesPriceText.Text = megaOptions[0].Price.FormatMoney();
            _megaPinPriceText_0.Text = megaOptions[1].Price.FormatMoney();
            _megaSpinsText_0.Text = megaOptions[1].EndValue.Format(2);
            _megaPinPriceText_1.Text = megaOptions[2].Price.FormatMoney();
            _megaSpinsText_1.Text = megaOptions[2].EndValue.Format(2);
            _epicSpinBtnPriceStatesPriceText.Text = epicOptions[0].Price.FormatMoney();
            _epicPinPriceText_0.Text = epicOptions[1].Price.FormatMoney();
            _epicSpinsText_0.Text = epicOptions[1].EndValue.Format(2);
            _epicPinPriceText_1.Text = epicOptions[2].Price.FormatMoney();
            _epicSpinsText_1.Text = epicOptions[2].EndValue.Format(2);

            // paysing pins
            if (bonusBundles != null)
            {
                _bonusPinPriceText.Text = bonusBundles.Price.FormatMoney();
                _bonusPinText.Text = bonusBundles.EndValue.Format(2);
            }
            else
            {
                BonusBundlesStates_no_pin();
            }
            if (megaBundles != null)
            {
                _megaPinPriceText.Text = megaBundles.Price.FormatMoney();
                _megaPinText.Text = megaBundles.EndValue.Format(2);
            }
            else
            {
                MegaBundlesStates_no_pin();
            }
            if (epicBundles != null)
            {
                _epicPinPriceText.Text = epicBundles.Price.FormatMoney();
                _epicPinText.Text = epicBundles.EndValue.Format(2);
            }
            else
            {
                EpicBundlesStates_no_pin();
            }
            return true;
        }

        /// <summary>
        /// wheelIndex is 1-based: 2 maps to node "MegaInner". An index outside 1..3 gives a null
        /// name, so the lookup becomes just "Inner". Buttons are disabled and bundles hidden before
        /// the spin starts, so no new input arrives mid-spin.
        /// </summary>
        public void StartSpinning(int wheelIndex)
        {
            this.Game.Marshal(
                () =>
                {
                    var wheel = FindById<Node>($"{GetWheelNodeName(wheelIndex - 1)}Inner");
                    DisableWheels();
                    DisableSpinButtons();
                    HideBundles();
                    MainSound_stop_bg_sound();
                    MainSound_play_spin_sound();
                    SpinWheel(wheel);
                });
        }

        /// <summary>
        /// Starts the spin from angle 0 and clears the win flag. The flag stays false until
        /// ShowWin's hide step finishes.
        /// </summary>
        public void SpinWheel(Node wheel)
        {
            _winAnimationFinished = false;
            _action = new WheelSpinAction(wheel, 0, SectorAngle, _mainSound, AcceleratingTime, MaxWheelSpeed);
            _activator = new ActionActivator(Game);
            _activator.Action = _action;
            _activator.Start();
        }

        /// <summary>
        /// Waits, then takes the last roll whose Round equals wheelIndex. It stops the wheel at 360
        /// minus index times 22.5: index 3 gives 292.5 and index 0 gives 360. If no roll matches,
        /// the wheel keeps spinning and its activator is not stopped. With ConfigureAwait(false),
        /// the continuations may resume off the calling context.
        /// </summary>
        public async Task SetPlayResult(DailyBonusWheelResult result, int wheelIndex)
        {
            await GameTimer.Wait(DelayBeforeSlowingDown).ConfigureAwait(false);
            var winIndex = result.Info.RollIndexes.LastOrDefault(r => r.Round.GetValueOrDefault() == wheelIndex);
            if (winIndex != null)
            {
                await _action.StopWheel(360 - winIndex.Index.GetValueOrDefault() * SectorAngle, 2).ConfigureAwait(false);
                _activator.Stop();
                await GameTimer.Wait(WinDelay).ConfigureAwait(false);
                MainSound_no_spin_sound();
            }
        }

        public void ShowWin(DailyBonusWheelResult playResult, DailyBonusWheelInfo oldDailyBonusInfo, PaymentPage paymentPage, int wheelIndex, bool showBundles)
        {
            Game.Marshal(
                () =>
                {
                    // The highest key in WinInfoMap decides between single and double win
                    // animations: more than one entry selects the "_2" variants.
                    var index = playResult.WinInfoMap.Max(p => p.Key);
                    var wheelNode = BfSearch<Node>(GetWheelNodeName(wheelIndex - 1) + "WinAnim");

                    var winAnimNodeId = playResult.WinInfoMap[index].Count > 1 ? "winAnimShow_2" : "winAnimShow";
                    var jackpotWin = playResult.WinInfoMap[wheelIndex].FirstOrDefault(m => m.WinType != null);
                    // A jackpot is the first win on this wheel whose WinType matches the MegaBonus
                    // sector description.
                    if (jackpotWin != null && jackpotWin.WinType == EnumEx.GetDescription(MegaBonusConstants.SectorTypes.MegaBonus))
                    {
                        var jackpotAnimIndex = playResult.WinInfoMap[wheelIndex].IndexOf(jackpotWin);
                        // Example: a double win with the jackpot at position 0 gives
                        // "winAnimJackpotShow_2", and at position 1 gives
                        // "winAnimJackpotShow_2_2". A single win gives "winAnimJackpotShow".
                        winAnimNodeId = (playResult.WinInfoMap[index].Count > 1) ? jackpotAnimIndex == 0 ?
                            "winAnimJackpotShow_2" : "winAnimJackpotShow_2_2" : "winAnimJackpotShow";
                    }

                    // The duration of the chosen state's enter action becomes the wait length, so
                    // the hide step fires only after that animation has had its full time.
                    var spinAction = (AbstractIntervalAction) wheelNode.StateMachine.GetChildState(winAnimNodeId).EnterAction;
                    AbstractIntervalAction showAction = new EmptyIntervalAction(0);
                    AbstractIntervalAction waitAction = new EmptyIntervalAction(spinAction.Duration);
                    // Runs once the win animation has finished. It hides the animation, rebuilds
                    // prices and wedges from the new info (the old info still feeds the counter
                    // animation), re-enables input, optionally shows bundles, updates the day row,
                    // marks the win finished and resumes background music.
                    AbstractIntervalAction hideAction = new FuncIntervalAction(
                        () =>
                        {
                            wheelNode.StateMachine.SendEvent(new ParamEvent<string>("winAnimHide"));
                            InitMegaWheel(playResult.Info, oldDailyBonusInfo, paymentPage);
                            ShowWheel(wheelIndex);
                            EnableSpinButtons();
                            if (showBundles)
                            {
                                ShowBundles();
                            }

                            SetupDayBonus(playResult.Info);
                            _winAnimationFinished = true;
                            MainSound_play_bg_sound();
                        });

                    // The animation event is sent before the timed sequence starts, and any
                    // earlier win sequence is stopped so its hide step cannot fire late.
                    wheelNode.StateMachine.SendEvent(new ParamEvent<string>(winAnimNodeId));
                    _winActionActivator?.Stop();
                    _winActionActivator = new ActionActivator(Game);
                    _winActionActivator.Action = new SequenceIntervalAction(
                        new ParallelIntervalAction(waitAction, showAction),
                        hideAction);
                    _winActionActivator.Start();
                    MainSound_no_coin_sound();
                    MainSound_play_coin_sound();
                });
        }

        /// <summary>
        /// Clamps DaysInARow to 0..7: 9 becomes 7, and null or -1 becomes 0. Each entry in
        /// DayInARowBonuses fills every DayText_n node with n one higher than the list position.
        /// The check marker appears only when TimeToNextFreeAttempt has a value, using the special
        /// variant on day 7. Like InitMegaWheel, it reports false only if the marshalled delegate
        /// has already thrown.
        /// </summary>
        public bool SetupDayBonus(DailyBonusWheelInfo dailyBonusInfo)
        {
            bool res = true;
            this.Game.Marshal(
                () =>
                {
                    try
                    {
                        var dayNumber = Math.Max(0, Math.Min(7, dailyBonusInfo.DaysInARow.GetValueOrDefault()));
                        for (var dayIndex = 0; dayIndex < dailyBonusInfo.BonusInfo.DayInARowBonuses.Count; dayIndex++)
                        {
                            var bonusPercent = dailyBonusInfo.BonusInfo.DayInARowBonuses[dayIndex];
                            var dayPercents = bonusPercent.GetValueOrDefault().Format(2);
                            DaysStates.FindAllById<BitmapTextNode>($"DayText_{dayIndex + 1}").DoForEach(e => e.Text = dayPercents);
                        }

                        _daysStates.SendEventIfNeeded("day" + dayNumber);
                        if (dailyBonusInfo.TimeToNextFreeAttempt.HasValue)
                        {
                            if (dayNumber == 7)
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
                    catch (Exception excpt)
                    {
                        Log.Error("Exception in SetupDayBonus", excpt);
                        res = false;
                    }
                });
            return res;
        }

        /// <summary>
        /// Resets price states and hides all three booster panels first. A panel is shown again
        /// only if some wedge of its type is found below. Wheels are sorted by Round so that list
        /// position 0, 1, 2 maps to the Bonus, Mega and Epic node names.
        /// </summary>
        private void SetupValues(DailyBonusWheelInfo dailyBonusInfo, DailyBonusWheelInfo oldDailyBonusInfo)
        {
            BonusSpinBtnPriceStates_price_Sync();
            MegaSpinBtnPriceStates_price_Sync();
            EpicSpinBtnPriceStates_price_Sync();
            BWBoosterStates_hide();
            XPBoosterStates_hide();
            CBBoosterStates_hide();
            FeatureName.SendEventIfNeeded(dailyBonusInfo.Name);
            SetupRoundAttempts(1, BonusSpinBtnPriceStates, dailyBonusInfo);
            SetupRoundAttempts(2, MegaSpinBtnPriceStates, dailyBonusInfo);
            SetupRoundAttempts(3, EpicSpinBtnPriceStates, dailyBonusInfo);
            PlayCoinsAnimation(dailyBonusInfo, oldDailyBonusInfo);

            // Each booster panel is shared across wheels, so if several wedges have the same
            // booster type, the one processed last decides the texts.
            var wheels = dailyBonusInfo.Wheels.OrderBy(w => w.Round.GetValueOrDefault()).ToList();
            for (var wheelIndex = 0; wheelIndex < wheels.Count; wheelIndex++)
            {
                var wheel = wheels[wheelIndex];
                var wheelNode = BfSearch<Node>(GetWheelNodeName(wheelIndex) + "Wheel");
                // Builds a format template: the wedge index fills it, so the Mega wheel's wedge 4
                // is "MegaWin_4".
                var path = GetWheelNodeName(wheelIndex) + "Win_{0}";

                // ExtraWinIndicators is keyed by 1-based round, hence the +1. The pin state is
                // updated even when the wheel node is missing.
                if (dailyBonusInfo.ExtraWinIndicators != null && dailyBonusInfo.ExtraWinIndicators.ContainsKey(wheelIndex + 1))
                {
                    EnableAdditionalPinByIndex(wheelIndex);
                }
                else
                {
                    DisableAdditionalPinByIndex(wheelIndex);
                }

                if (wheelNode == null)
                {
                    continue;
                }
                for (var wedgeIndex = 0; wedgeIndex < wheel.Wedges.Count; wedgeIndex++)
                {
                    var wedge = wheel.Wedges[wedgeIndex];
                    // A wedge without a value gets an empty label. Booster wedges make their node
                    // visible but leave its text as it was.
                    var text = wedge.Value.HasValue ? wedge.Value.GetValueOrDefault().FormatCoinsShort2() : string.Empty;
                    var textNode = wheelNode.BfSearch<BitmapTextNode>(string.Format(path, wedgeIndex));
                    if (textNode != null)
                    {
                        textNode.Visible = true;
                        if (wedge.Type == EnumEx.GetDescription(MegaBonusConstants.SectorTypes.XpBooster))
                        {
                            var multiplier = wedge.Params.Multiplier.GetValueOrDefault();
                            var countBoosters = (int) wedge.Params.Count.GetValueOrDefault();
                            var duration = (int) wedge.Value.GetValueOrDefault();

                            // Durations over 60 are shown in whole hours by integer division, so
                            // 90 shows "1" with the hours state. Exactly 60 shows "60" with the
                            // minutes state.
                            if (duration > 60)
                            {
                                XPDurationText.Text = (duration / 60).ToString();
                                XPDuration_hours();
                            }
                            else
                            {
                                XPDurationText.Text = duration.ToString();
                                XPDuration_minutes();
                            }
                            XPCountText.Text = ((double)countBoosters).Format(2);
                            if (countBoosters > 1)
                            {
                                XPBoosterStates_show();
                            }
                            else
                            {
                                XPBoosterStates_show_no_text();
                            }
                        }
                        else if (wedge.Type == EnumEx.GetDescription(MegaBonusConstants.SectorTypes.AddFreeSpins))
                        {
                            // The wedge value is the free-spin count. The count text is always
                            // set, but only the show state (above 1) is chosen to display it.
                            FSCountText.Text = ((int)wedge.Value.GetValueOrDefault()).ToString();
                            if ((int)wedge.Value.GetValueOrDefault() > 1)
                            {
                                BWBoosterStates_show();
                            }
                            else
                            {
                                BWBoosterStates_show_no_text();
                            }

                            // Params.Round chooses which wheel's label the free-spins panel names.
                            // A wedge without it leaves the label unchanged.
                            if (wedge.Params != null && wedge.Params.Round.HasValue)
                            {
                                SwitchAddFreeSpinsLabel((int)wedge.Params.Round.GetValueOrDefault());
                            }
                        }
                        else if (wedge.Type == EnumEx.GetDescription(MegaBonusConstants.SectorTypes.ContestBoosters))
                        {
                            CBCountText.Text = wedge.Value.GetValueOrDefault().ToString();
                            CBCountText.Visible = (int)wedge.Value.GetValueOrDefault() > 1;
                            if ((int)wedge.Value.GetValueOrDefault() > 1)
                            {
                                CBBoosterStates_show();
                            }
                            else
                            {
                                CBBoosterStates_show_no_text();
                            }
                        }
                        else if (wedge.Type == EnumEx.GetDescription(MegaBonusConstants.SectorTypes.MegaBonus))
                        {
                            // A MegaBonus wedge shows the grand prize, not its own value.
                            textNode.Text = dailyBonusInfo.GrandPrize.GetValueOrDefault().FormatCoinsShort2();
                        }
                        else
                        {
                            textNode.Text = text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stops any running counter animation before replacing it, so two animations never write
        /// to the same texts.
        /// </summary>
        public void PlayCoinsAnimation(DailyBonusWheelInfo dailyBonusWheelInfo, DailyBonusWheelInfo oldDailyBonusWheelInfo)
        {
            _coinsActivator?.Stop();
            _coinsActivator = new ActionActivator(Game);
            _coinsActivator.Action = GetRoundAttemptsAnimation(dailyBonusWheelInfo, oldDailyBonusWheelInfo);
            _coinsActivator.Start();
        }

        /// <summary>
        /// Animates all three spin badges in parallel. When RoundAttempts is null, it yields an
        /// empty action and the badges are not touched.
        /// </summary>
        private AbstractIntervalAction GetRoundAttemptsAnimation(DailyBonusWheelInfo dailyBonusInfo, DailyBonusWheelInfo oldDailyBonusInfo)
        {
            if (dailyBonusInfo.RoundAttempts != null)
            {
                return new ParallelIntervalAction(
                    GetSpinCounterAnimation(1, _bonusSpinBtnPriceStatesSpinsAnimSpinsText, this.BonusSpinBtnPriceStatesSpinsAnim, dailyBonusInfo, oldDailyBonusInfo),
                    GetSpinCounterAnimation(2, _megaSpinBtnPriceStatesSpinsAnimSpinsText, this.MegaSpinBtnPriceStatesSpinsAnim, dailyBonusInfo, oldDailyBonusInfo),
                    GetSpinCounterAnimation(3, _epicSpinBtnPriceStatesSpinsAnimSpinsText, this.EpicSpinBtnPriceStatesSpinsAnim, dailyBonusInfo, oldDailyBonusInfo)
                );
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The animation runs from a start point to the current attempts. Without old info, start
        /// equals end, so only the final text is set. If old info lacks a positive count for this
        /// wheel, counting starts from 0. Example: old 2 and new 5 shows 3, 4, 5.
        /// </summary>
        private AbstractIntervalAction GetSpinCounterAnimation(int wheelIndex, BitmapTextNode bitmapTextNode, Node animationHolder, DailyBonusWheelInfo dailyBonusInfo, DailyBonusWheelInfo oldDailyBonusInfo)
        {
            if (dailyBonusInfo.RoundAttempts.ContainsKey(wheelIndex) && dailyBonusInfo.RoundAttempts[wheelIndex] > 0)
            {
                var endPoint = dailyBonusInfo.RoundAttempts[wheelIndex];
                var startPoint = endPoint;
                if (oldDailyBonusInfo != null)
                {
                    if (oldDailyBonusInfo.RoundAttempts != null && oldDailyBonusInfo.RoundAttempts.ContainsKey(wheelIndex) && oldDailyBonusInfo.RoundAttempts[wheelIndex] > 0)
                    {
                        startPoint = oldDailyBonusInfo.RoundAttempts[wheelIndex];
                    }
                    else
                    {
                        startPoint = 0;
                    }
                }
                return CreateCoinsAnim(bitmapTextNode, animationHolder, startPoint, endPoint);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Picks the button state: "spin" for one attempt, "spins" for more. It gets the "free_"
        /// prefix when both free and regular maps contain the wheel and every attempt is free.
        /// Example: 3 attempts with 3 free gives "free_spins". With no positive attempts, the state
        /// is "price".
        /// </summary>
        private void SetupRoundAttempts(int index, Node node, DailyBonusWheelInfo dailyBonusInfo)
        {
            if (dailyBonusInfo.RoundAttempts != null && dailyBonusInfo.RoundAttempts.ContainsKey(index) && dailyBonusInfo.RoundAttempts[index] > 0)
            {
                var word = dailyBonusInfo.RoundAttempts[index] > 1 ? "spins" : "spin";
                if (dailyBonusInfo.FreeRoundAttempts != null && dailyBonusInfo.FreeRoundAttempts.ContainsKey(index) && dailyBonusInfo.RegularRoundAttempts != null && dailyBonusInfo.RegularRoundAttempts.ContainsKey(index)) 
                {
                    if (dailyBonusInfo.RoundAttempts[index] == dailyBonusInfo.FreeRoundAttempts[index])
                    {
                        word = "free_" + word;
                    }
                }
                node.SendEventIfNeeded(word);
            }
            else
            {
                node.SendEventIfNeeded("price");
            }
        }

        /// <summary>
        /// Rounds 1 to 3 pick the label. Any other value leaves the label as it was.
        /// </summary>
        private void SwitchAddFreeSpinsLabel(int wheelIndex)
        {
            switch (wheelIndex)
            {
                case 1:
                    FSWheelStates_bonus();
                    break;
                case 2:
                    FSWheelStates_mega();
                    break;
                case 3:
                    FSWheelStates_epic();
                    break;
            }
        }

        /// <summary>
        /// Builds one step per spin gained. Each step sets the next number and sends
        /// "spins_default" before "spins_anim", so the animation state is left and entered again
        /// and replays. The step then waits that animation's duration. A final step always writes
        /// endValue. If endValue is not above startValue, the loop adds nothing and only that final
        /// write happens.
        /// </summary>
        private AbstractIntervalAction CreateCoinsAnim(BitmapTextNode bitmapTextNode, Node animationHolder, int startValue, int endValue)
        {
            var spinsCount = endValue - startValue;
            var list = new System.Collections.Generic.List<AbstractIntervalAction>();

            for (var i = 0; i < spinsCount; i++)
            {
                var spinsAnimState = animationHolder.StateMachine.FindStateById("spins_anim");
                var spinAction = (AbstractIntervalAction)spinsAnimState.EnterAction;

                var closureIndex = i;

                list.Add(new FuncIntervalAction(
                    () =>
                     {
                         bitmapTextNode.Text = (startValue + closureIndex + 1).ToString();
                         animationHolder.StateMachine.SendEvent(new ParamEvent<string>("spins_default"));
                         animationHolder.StateMachine.SendEvent(new ParamEvent<string>(spinsAnimState.Id));
                     }));

                list.Add(new EmptyIntervalAction(spinAction.Duration));
            }
            list.Add(new FuncIntervalAction(
                () =>
                {
                    bitmapTextNode.Text = endValue.ToString();
                }));
            return new SequenceIntervalAction(list);
        }

        public void DisableSpinButtons()
        {
            this.BonusSpinBtn_dis();
            this.MegaSpinBtn_dis();
            this.EpicSpinBtn_dis();
        }

        public void EnableSpinButtons()
        {
            this.BonusSpinBtn_up();
            this.MegaSpinBtn_up();
            this.EpicSpinBtn_up();
        }
        /// <summary>
        /// Disables the same three buttons as DisableSpinButtons and also shows the fade overlay
        /// that ShowWheel hides.
        /// </summary>
        public void DisableWheels()
        {
            FadeStates_show_fade();
            BonusSpinBtn_dis();
            MegaSpinBtn_dis();
            EpicSpinBtn_dis();
        }

        /// <summary>
        /// Takes a 1-based index: 3 sends "show_2". The fade is hidden on the calling thread, while
        /// the wheel event is marshalled.
        /// </summary>
        public void ShowWheel(int index)
        {
            FadeStates_hide_fade();
            this.Game.Marshal(() => { this.Wheels.SendEventIfNeeded($"show_{index - 1}"); });
        }

        /// <summary>
        /// Calls End rather than Stop on the counter animation. It does nothing if no animation was
        /// ever started.
        /// </summary>
        public void StopCoinsAnimation()
        {
            _coinsActivator?.End();
        }

        public void ShowBundles()
        {
            this.BonusBundles_show();
            this.MegaBundles_show();
            this.EpicBundles_show();
        }

        /// <summary>
        /// Sends hide only to bundles whose show state is active, so bundles that are already
        /// hidden get no event.
        /// </summary>
        private void HideBundles()
        {
            if (this.BonusBundles.StateMachine.AnyActiveState("show"))
                this.BonusBundles_hide();
            if (this.MegaBundles.StateMachine.AnyActiveState("show"))
                this.MegaBundles_hide();
            if (this.EpicBundles.StateMachine.AnyActiveState("show"))
                this.EpicBundles_hide();
        }

        /// <summary>
        /// Takes a 0-based index. The extra pin replaces the bundle offer by switching the bundles
        /// to no_pin. Other indices do nothing.
        /// </summary>
        private void EnableAdditionalPinByIndex(int wheelIndex)
        {
            switch (wheelIndex)
            {
                case 0:
                    BonusBundlesStates_no_pin();
                    BonusPinAdditional_pin_show();
                    break;
                case 1:
                    MegaBundlesStates_no_pin();
                    MegaPinAdditional_pin_show();
                    break;
                case 2:
                    EpicBundlesStates_no_pin();
                    EpicPinAdditional_pin_show();
                    break;
            }
        }

        /// <summary>
        /// Switches back to the normal bundle display and hides the extra pin. It runs in
        /// SetupValues after SetupPaymentPage, so for a wheel without an extra indicator it sets
        /// the final bundle state.
        /// </summary>
        private void DisableAdditionalPinByIndex(int wheelIndex)
        {
            switch (wheelIndex)
            {
                case 0:
                    BonusBundlesStates_default_bundles();
                    BonusPinAdditional_pin_hide();
                    break;
                case 1:
                    MegaBundlesStates_default_bundles();
                    MegaPinAdditional_pin_hide();
                    break;
                case 2:
                    EpicBundlesStates_default_bundles();
                    EpicPinAdditional_pin_hide();
                    break;
            }
        }

        /// <summary>
        /// Maps a 0-based index to its node-name prefix. Any other index returns null, and callers
        /// concatenate that as an empty string.
        /// </summary>
        private string GetWheelNodeName(int index)
        {
            switch (index)
            {
                case 0:
                    return "Bonus";
                case 1:
                    return "Mega";
                case 2:
                    return "Epic";
                default:
                    return null;
            }
        }

        /// <summary>
        /// A single static logger shared by every instance, used for the setup warnings and errors
        /// above.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TripleMegaBonusView");
    }
}
