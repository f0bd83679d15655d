/*
 * Runs the free hourly bonus popup. It fills the reels from the bonus info held by
 * IHourlyBonusService, and on spin it asks the service to collect the bonus and shows the result.
 * SpinClicked stores the collect response. Each reel stop reported through
 * HourlyBonusSpinEventFilter then runs OnReelStopped, which adds that reel's reward to _totalWin
 * and finally applies the multiplier. Collect completes the operation with true; close or an ended
 * bonus period completes it with false.
 */
using Solrivex.Common.Controllers;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.TopPanel;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.HourlyBonus.ClientEvents;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using Pulse.Fsm;
using Pulse.Actions.Interval;

namespace Solrivex.Features.HourlyBonus.UI
{
    using System.Threading.Tasks;
    using Solrivex.Common.Network.Exceptions;
    using System.Collections.Generic;

    public class HourlyBonusFreeGameController : OperationControllerBase<HourlyBonusFreeGameOperation, HourlyBonusFreeGameView>
    {
        readonly IBalanceUpdater _balanceUpdater;
        readonly IHourlyBonusService _hourlyBonusService;
        readonly IHourlyBonusClientEvents _hourlyBonusClientEvents;

        /// <summary>
        /// Reel stops seen so far. OnReelStopped uses it to index the selected item's rewards, and
        /// a value at or past the rewards count marks the multiplier reel.
        /// </summary>
        int _stoppedReel = 0;

        /// <summary>
        /// Set by SpinClicked. OnReelStopped dereferences it, so no reel stop may arrive before a
        /// spin has stored it.
        /// </summary>
        HourlyBonusInfoDTO _collectHourlyBonusResult;

        readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;


        /// <summary>
        /// Texts for reels 0 to 3 and the multiplier reel, in that order, so SpinClicked writes
        /// reward i into entry i.
        /// </summary>
        List<BitmapTextNode> _winReelTxts;
        double _totalWin = 0;

        public HourlyBonusFreeGameController(HourlyBonusFreeGameView view, HourlyBonusFreeGameOperation operation,
            IBalanceUpdater balanceUpdater,
            IHourlyBonusService hourlyBonusService,
            IHourlyBonusClientEvents hourlyBonusClientEvents,
            DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _hourlyBonusService = hourlyBonusService;
            _hourlyBonusClientEvents = hourlyBonusClientEvents;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
        }

        protected override async Task OnInitializeAsync()
        {
            // setup callbacks
            SetupEventHandler(action => View.SpinBtnClicked += action,
                action => View.SpinBtnClicked -= action,
                SpinClicked);

            SetupActionEventHandler(action => View.closeBtnClicked += action,
                action => View.closeBtnClicked -= action,
                CloseBtnClicked);

            SetupEventHandler(action => View.CollectBtnClicked += action,
                action => View.CollectBtnClicked -= action,
                CollectClicked);

            try
            {
                HourlyBonusInfoDTO res = _hourlyBonusService.Info;
                // The first viewed item fills slot 0, so ViewedItems needs at least one entry. A
                // missing maximum balance bonus shows as 0.
                HourlyBonusFreeGameView.Setup(View,
                    res.MaxViewedBalanceBonus ?? 0,
                    res.ViewedItems[0],
                    res.ViewedItems,
                    res.MaxViewedItem);
                // A promo string that matches neither enum description leaves the label state
                // unchanged.
                if (res.Config.Promo == EnumEx.GetDescription(HourlyBonusPromotion.Xpress))
                {
                    View.LabelStates_label_Xpress_Sync();
                }
                else if (res.Config.Promo == EnumEx.GetDescription(HourlyBonusPromotion.Xtra))
                {
                    View.LabelStates_label_Xtra_Sync();
                }

                //Analytics
                _hourlyBonusClientEvents.Game(HourlyBonusGameType.Free, HourlyBonusGameValue.Displayed, 0);
            }
            catch (ProgressiveBonusPeriodNotEndedException)
            {
                // The bonus is not yet available, so user and bonus info are reloaded. Completing
                // with false then makes HourlyBonusGameOperation skip the paid game.
                await Operation.Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                await _hourlyBonusService.Refresh().ConfigureAwait(false);
                Operation.Complete(false);
            }

            View.Listener.EventFilters.Add(new HourlyBonusSpinEventFilter(OnReelStopped));

            _winReelTxts = new List<BitmapTextNode>()
            {
                View.ReelRegular_0WinText,
                View.ReelRegular_1WinText,
                View.ReelRegular_2WinText,
                View.ReelRegular_3WinText,
                View.WinText_regular
            };
        }

        void CloseBtnClicked()
        {
            Operation.Complete(false);
        }

        void OnReelStopped()
        {
            HourlyGameItemDTO winItem = _collectHourlyBonusResult.SelectedItem;

            // Example: rewards 100, 200, 300, 400 with multiplier 5 give totals of 100, 300, 600
            // and 1000 after the first four stops. The fifth stop takes the else branch and gives
            // 5000. A missing multiplier counts as 0 and zeroes the total.
            if (winItem.Rewards.Count > _stoppedReel)
            {
                double win = winItem.Rewards[_stoppedReel] ?? 0;
                _totalWin += win;
                View.TotalwinText.Text = NumberFormatter.Format(_totalWin);
                View.TotalWin_no_win_up();
                View.WinAnim_default();
                View.WinAnim_anim();
            }
            else
            {
                _totalWin *= winItem.Multiplier ?? 0;
                View.TotalwinText.Text = NumberFormatter.Format(_totalWin);
                View.TotalWin_no_win_up();
            }
            _stoppedReel++;
        }


        async Task CollectClicked()
        {
            // Analytics
            _hourlyBonusClientEvents.Game(HourlyBonusGameType.Free, HourlyBonusGameValue.Collected, 0);

            // The balance panel animates the total win from the collect button's center.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CollectBtn.GetNodeCenter(), _totalWin);
            _balanceUpdater.ResumeUpdate(false);

            await GameTimer.Wait(800).ConfigureAwait(false);

            // Completing with true is what lets HourlyBonusGameOperation go on to the paid game.
            Operation.Complete(true);
        }

        async Task SpinClicked()
        {
            try
            {
                using(Operation.Context.ViewContext.SpinningSection())
                {
                    HourlyBonusInfoDTO res = await _hourlyBonusService.CollectHourlyBonus().ConfigureAwait(false);

                    _collectHourlyBonusResult = res;
                    for (int i = 0; i < _collectHourlyBonusResult.SelectedItem.Rewards.Count; i++)
                    {
                        // A missing reward shows as 0. The rewards count must not exceed the five
                        // entries of _winReelTxts.
                        _winReelTxts[i].Text = NumberFormatter.FormatLongCoins1K(_collectHourlyBonusResult.SelectedItem.Rewards[i] ?? 0);
                    }
                    View.WinText_regular.Text = (_collectHourlyBonusResult.SelectedItem.Multiplier ?? 0).ToString();

                    HourlyBonusFreeGameView.SetupResult(View,
                        res.BalanceBonus ?? 0,
                        res.TierMutliplier ?? 0,
                        res.SelectedItem);

                    //Analytics
                    _hourlyBonusClientEvents.Game(HourlyBonusGameType.Free, HourlyBonusGameValue.SpinClicked, 0);
                }

                View.TotalWin_default_Sync();
                View.Root_spin_Sync();

                //MultiplierParticlesController
                AbstractState moveState = View.MultiplierParticlesController.StateMachine.GetChildState("multiplierController_regular");
                // Prepends an empty interval of 7000 to the state's existing enter action, so the
                // multiplier particles start only after it. The cast requires that enter action to
                // be an interval action.
                moveState.EnterAction = new SequenceIntervalAction(new EmptyIntervalAction(7000), (AbstractIntervalAction)moveState.EnterAction);
                View.multiplierParticlesController_multiplierController_regular();
            }
            catch (NoInternetException)
            {
            }
            catch (ProgressiveBonusPeriodNotEndedException)
            {
                // A NoInternetException is ignored and leaves the popup open. An ended bonus
                // period is handled as in OnInitializeAsync.
                await Operation.Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                await _hourlyBonusService.Refresh().ConfigureAwait(false);
                Operation.Complete(false);
            }
        }

        protected override void OnStop()
        {
            // Runs whenever the controller stops, so balance updates resume even when the popup is
            // closed rather than collected.
            _balanceUpdater.ResumeUpdate(true);
            base.OnStop();
        }
    }
}
