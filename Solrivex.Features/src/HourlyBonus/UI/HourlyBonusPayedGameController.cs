/*
 * Runs the paid hourly bonus game screen: it shows the spin price, extra purchase items and
 * possible prizes, counts down a configurable time limit, and after a purchase collects the result
 * and animates the reels. SpinClicked pauses the countdown, buys the spin, fetches the result and
 * starts the spin animation, then waits on a completion source that CollectClicked sets.
 * OnReelStopped, fed by HourlyBonusSpinEventFilter, adds up the win per stopped reel and applies
 * the multiplier afterwards. Closing goes through the are-you-sure popup, whose confirmation leads
 * into the same purchase path, and expiry of the countdown cancels the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.BaseViews.Bonus;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Logging;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HourlyBonus.ClientEvents;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusPayedGameController : OperationControllerBase<HourlyBonusPaidGameOperation, HourlyBonusPayedGameView>
    {
        private readonly IHourlyBonusService _hourlyBonusService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IClientProperties _clientProperties;
        private readonly IPriceFormatter _priceFormatter;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IHourlyBonusClientEvents _hourlyBonusClientEvents;
        private readonly IFeatureFactory _featureFactory;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly ILifetimeScope _lifetimeScope;
        /// <summary>
        /// Absolute UTC deadline of the countdown; PauseTimer reads the remainder from it and
        /// ResumeTimer moves it forward.
        /// </summary>
        private DateTime _endTime;
        private GameTimer _timer;
        /// <summary>
        /// Result of the purchased spin, set in SpinClicked before the reels turn; OnReelStopped
        /// reads its SelectedItem.
        /// </summary>
        private HourlyBonusInfoDTO _collectHourlyBonusResult;
        private List<BitmapTextNode> _winReelTxts;
        /// <summary>
        /// Created for each spin after the reels start. SpinClicked awaits it and CollectClicked
        /// completes it, which keeps the purchase section open until the prize is collected.
        /// </summary>
        private TaskCompletionSource<VoidType> _collectPrizeCompletionSource;
        /// <summary>
        /// Keeps the purchase section of the last spin so that CollectClicked can await its
        /// HandleCompletionTask.
        /// </summary>
        private PurchaseSection _purchaseSectionHandler;
        private ActionActivator _fadeSoundActionActivator;

        /// <summary>
        /// Count of reel_stop events seen so far, used as the index into the selected item's
        /// rewards.
        /// </summary>
        private int _stoppedReel;
        /// <summary>
        /// Running win shown in TotalwinText: the sum of the rewards of the stopped reels,
        /// multiplied once a reel past the rewards stops.
        /// </summary>
        private double _totalWin;

        public HourlyBonusPayedGameController(HourlyBonusPayedGameView view, HourlyBonusPaidGameOperation operation, IHourlyBonusService hourlyBonusService, IBalanceUpdater balanceUpdater, IHourlyBonusClientEvents hourlyBonusClientEvents, IClientProperties clientProperties, IPriceFormatter priceFormatter, IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory, DynamicBalancePanelHelper dynamicBalancePanelHelper, ILifetimeScope lifetimeScope) : base(view, operation)
        {
            _hourlyBonusService = hourlyBonusService;
            _balanceUpdater = balanceUpdater;
            _clientProperties = clientProperties;
            _priceFormatter = priceFormatter;
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _hourlyBonusClientEvents = hourlyBonusClientEvents;
            _featureFactory = featureFactory;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _lifetimeScope = lifetimeScope;
        }

        protected override async Task OnInitializeAsync()
        {
            SetupEventHandler(act => View.SpinBtnClicked += act, act => View.SpinBtnClicked -= act, SpinClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseBtnClicked);
            SetupEventHandler(act => View.CollectBtnClicked += act, act => View.CollectBtnClicked -= act, CollectClicked);

            Info = _hourlyBonusService.Info;
            var option = Info.PaymentOption.PaymentOption;

            // The store product is cached before SetupLocalPriceSafe formats the local price from
            // it.
            await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId).ConfigureAwait(false);

            View.PrizeMultiplierText.Text = NumberFormatter.Format(Info.Config.PurchasedGameConfig.Multiplier.GetValueOrDefault(), 2);
            View.SpinPrice.SetupLocalPriceSafe(_priceFormatter, option);

            // Extra items fill at most the two booster slots. One item or two items select the
            // matching layout, and each SetupExtraPurchaseItem call takes the next free count text
            // and holder from these lists.
            if (Info.PaymentOption.PaymentOption.ExtraPurchaseItems != null && Info.PaymentOption.PaymentOption.ExtraPurchaseItems.Count > 0)
            {
                var amountTxts = new List<BitmapTextNode>
                {
                    View.BoosterCount, View.BoosterCount_1
                };
                var holders = new List<Node>
                {
                    View.BoosterHolder, View.BoosterHolder_1
                };

                if (Info.PaymentOption.PaymentOption.ExtraPurchaseItems.Count == 1)
                {
                    View.winController_one_booster();
                }
                else if (Info.PaymentOption.PaymentOption.ExtraPurchaseItems.Count == 2)
                {
                    View.winController_two_booster();
                }

                foreach (var extraItem in Info.PaymentOption.PaymentOption.ExtraPurchaseItems)
                {
                    SetupExtraPurchaseItem(extraItem, amountTxts, holders);
                }
            }

            // PaidItems must hold at least one item; the first item and the whole list are passed
            // together with the maximum paid bonus and the top item.
            HourlyBonusFreeGameView.Setup(View, Info.MaxPaidBalanceBonus.GetValueOrDefault(), Info.PaidItems[0], Info.PaidItems, Info.MaxPaidItem);

            // The configured promo string is compared with the description of each
            // HourlyBonusPromotion value; any other promo leaves the label state unchanged.
            if (Info.Config.Promo == HourlyBonusPromotion.Xpress.GetDescription())
            {
                View.LabelStates_label_Xpress_Sync();
            }
            else if (Info.Config.Promo == HourlyBonusPromotion.Xtra.GetDescription())
            {
                View.LabelStates_label_Xtra_Sync();
            }

            // Countdown length in seconds from client properties, 30 when unset. For example, 30
            // puts the end time 30 seconds after now.
            var duration = _clientProperties.Get("hourlyBonus.payedGame.duration", 30);

            var startTime = DateTime.UtcNow;
            _endTime = startTime.AddSeconds(duration);
            _timer = new GameTimer(0f, 1000f);
            _timer.Elapsed += OnTimerElapsed;

            _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.Displayed, option.Price);
            // Each reel_stop event from the view's listener calls OnReelStopped, which drives the
            // running total.
            View.Listener.EventFilters.Add(new HourlyBonusSpinEventFilter(OnReelStopped));

            // Reel win texts in reel order, with the multiplier text last; SpinClicked writes
            // reward i into entry i.
            _winReelTxts = new List<BitmapTextNode>
            {
                View.ReelPaid_0WinText, View.ReelPaid_1WinText, View.ReelPaid_2WinText, View.ReelPaid_3WinText, View.WinText_double
            };
        }

        /// <summary>
        /// Loads the item scene for the extra item's type and configures it, then, inside
        /// View.Game.Marshal, places it into the next free booster slot. When the item or its scene
        /// is null, nothing happens and no slot is used. The count text is hidden when any feature
        /// lists the item type in DisabledAmountCollectibleType.
        /// </summary>
        private void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, List<BitmapTextNode> amountTxts, List<Node> holders)
        {
            if (extraItem != null)
            {
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", extraItem.Type);
                if (itemView != null)
                {
                    itemView.Initialize();
                    _parameterHelper.SetupExtraPurchaseItem(extraItem.Type, itemView, extraItem, true);
                    View.Game.Marshal(() =>
                    {
                        // Slots are consumed front first, so the first item gets BoosterCount and
                        // BoosterHolder and the second item gets the _1 pair.
                        var txt = amountTxts.FirstOrDefault();
                        amountTxts.RemoveAt(0);
                        var holder = holders.FirstOrDefault();
                        holders.RemoveAt(0);

                        txt.Text = _parameterHelper.GetCountText(extraItem);

                        holder.AddChild(itemView);

                        var features = _featureFactory.GetFeatures();
                        var feature = features.FirstOrDefault(f => f.DisabledAmountCollectibleType != null && f.DisabledAmountCollectibleType.Contains(extraItem.Type));
                        if (feature != null)
                        {
                            txt.Hidden = true;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Called once per reel_stop. While _stoppedReel is below the reward count, that reel's
        /// reward is added; a later stop multiplies the total instead. Example: rewards 100, 200
        /// and 300 with multiplier 2 give totals of 100, 300 and 600 after three stops, and 1200 on
        /// the fourth.
        /// </summary>
        private void OnReelStopped()
        {
            var result = _collectHourlyBonusResult.SelectedItem;

            if (result.Rewards.Count > _stoppedReel)
            {
                var reward = result.Rewards[_stoppedReel].GetValueOrDefault();
                _totalWin += reward;
                View.TotalwinText.Text = NumberFormatter.Format(_totalWin);
                View.TotalWin_no_win_up();

                View.WinAnim_default();
                View.WinAnim_anim();
            }
            else
            {
                _totalWin *= result.Multiplier.GetValueOrDefault();
                View.TotalwinText.Text = NumberFormatter.Format(_totalWin);
                View.TotalWin_no_win_up();
            }

            _stoppedReel++;
        }

        /// <summary>
        /// Once the deadline passes, stops and unsubscribes the timer and then ends the operation
        /// with Cancel. Otherwise it shows the whole seconds left, truncated, so 17.6 seconds
        /// displays as 17.
        /// </summary>
        private void OnTimerElapsed()
        {
            var now = DateTime.UtcNow;

            if (now >= _endTime)
            {
                _timer.Stop();
                _timer.Elapsed -= OnTimerElapsed;
                Operation.Complete(OkCancelResult.Cancel);
            }
            else
            {
                var leftTime = _endTime - now;
                View.TimerTxt.Text = ((int) leftTime.TotalSeconds).ToString();
            }
        }

        public HourlyBonusInfoDTO Info { get; private set; }

        /// <summary>
        /// Pauses the countdown and opens the are-you-sure popup over this view. Confirming runs
        /// SpinClicked, which measures the remaining time again from the unchanged _endTime, so the
        /// time spent in the popup is counted. Declining logs Closed and cancels the operation.
        /// </summary>
        public async Task CloseBtnClicked()
        {
            var leftTime = PauseTimer();
            var result = await Operation.Context.StartChildOperation<HourlyBonusAreYouSurePopupOperation, bool>(Info, View).ConfigureAwait(false);

            if (result)
            {
                await SpinClicked();
            }
            else
            {
                _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.Closed, Info?.PaymentOption.PaymentOption.Price ?? 0);
                Operation.Complete(OkCancelResult.Cancel);
            }
        }

        /// <summary>
        /// Flies the total win from the collect button to the balance panel, logs Collected and
        /// resumes balance updates. After an 800 ms pause it completes the spin's completion
        /// source, waits for the purchase section to finish and then completes with Ok.
        /// </summary>
        private async Task CollectClicked()
        {
            try
            {
                var node = View.CollectBtn.GetNodeCenter();
                await _dynamicBalancePanelHelper.Show(View.Parent, node, _totalWin);
                _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.Collected, Info.PaymentOption.PaymentOption.Price);
                _balanceUpdater.ResumeUpdate(false);
                await GameTimer.Wait(800).ConfigureAwait(false);
                // SetResult throws on an already completed source, so the result is only set while
                // the source is pending; completing it lets SpinClicked leave its using block.
                if (_collectPrizeCompletionSource != null && !_collectPrizeCompletionSource.Task.IsCompleted)
                {
                    _collectPrizeCompletionSource.SetResult(VoidType.Value);
                }

                if (_purchaseSectionHandler != null)
                {
                    await _purchaseSectionHandler.HandleCompletionTask.ConfigureAwait(false);
                }

                Operation.Complete(OkCancelResult.Ok);
            }
            catch (ProgressiveBonusPeriodNotEndedException)
            {
                await Operation.Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);

                await _hourlyBonusService.Refresh().ConfigureAwait(false);
                Operation.Complete(OkCancelResult.Cancel);
            }
        }

        /// <summary>
        /// Stops the timer and returns the time left until _endTime, without changing _endTime.
        /// </summary>
        private TimeSpan PauseTimer()
        {
            var leftTime = _endTime - DateTime.UtcNow;
            _timer.Stop();

            return leftTime;
        }

        /// <summary>
        /// Sets a new deadline of now plus the saved remainder, so the time spent paused is not
        /// counted, then restarts the timer.
        /// </summary>
        private void ResumeTimer(TimeSpan leftTime)
        {
            DateTime now = DateTime.UtcNow;
            _endTime = now.AddSeconds(leftTime.TotalSeconds);
            _timer.Start();
        }

        /// <summary>
        /// Buys and plays one paid spin inside a feature-handled purchase section. On a failed
        /// purchase the countdown resumes with the time saved before it, and returning closes both
        /// sections. On success the result is collected, the reel and multiplier texts are filled
        /// and the spin animation starts. The method then waits until CollectClicked completes the
        /// source, so the purchase section stays open until the prize is collected.
        /// </summary>
        private async Task SpinClicked()
        {
            using (_purchaseSectionHandler = PurchaseSectionCreator.CreateFeatureHandledPaymentSection(_lifetimeScope, Operation))
            {
                // The spinning section covers only the purchase and the result fetch; it closes
                // before the reel animation starts.
                using (Operation.Context.ViewContext.SpinningSection())
                {
                    var leftTime = PauseTimer();
                    _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.PurchaseClicked, Info.PaymentOption.PaymentOption.Price);

                    var purchaseResult = await _hourlyBonusService.PurchaseSpin().ConfigureAwait(false);

                    if (purchaseResult != PaymentStatus.Completed)
                    {
                        ResumeTimer(leftTime);
                        _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.PurchaseFailed, Info.PaymentOption.PaymentOption.Price);
                        return;
                    }
                    else
                    {
                        // The payment option is attached to the section only after the purchase
                        // has completed.
                        _purchaseSectionHandler.PaymentOption = Info.PaymentOption.PaymentOption;
                        var res = await _hourlyBonusService.CollectHourlyBonus().ConfigureAwait(false);
                        _collectHourlyBonusResult = res;
                        for (int i = 0; i < _collectHourlyBonusResult.SelectedItem.Rewards.Count; i++)
                        {
                            _winReelTxts[i].Text = NumberFormatter.FormatLongCoins1K(_collectHourlyBonusResult.SelectedItem.Rewards[i].GetValueOrDefault());
                        }

                        View.WinText_double.Text = _collectHourlyBonusResult.SelectedItem.Multiplier.GetValueOrDefault().ToString();

                        HourlyBonusFreeGameView.SetupResult(View, res.BalanceBonus.GetValueOrDefault(), res.TierMutliplier.GetValueOrDefault(), res.SelectedItem);
                        _hourlyBonusClientEvents.Game(HourlyBonusGameType.Paid, HourlyBonusGameValue.SpinClicked, Info.PaymentOption.PaymentOption.Price);
                    }
                }

                View.TotalWin_default_Sync();
                View.Root_spin_Sync();
                // Created after the spin starts and before the await below; CollectClicked
                // completes it.
                _collectPrizeCompletionSource = new TaskCompletionSource<VoidType>();

                // Prepends a 7000 ms empty interval to the double-multiplier state's enter action,
                // so entering that state on the next line plays its animation after that delay.
                var moveState = View.MultiplierController.StateMachine.GetChildState("multiplierController_double");
                moveState.EnterAction = new SequenceIntervalAction(new EmptyIntervalAction(7000), (AbstractIntervalAction) moveState.EnterAction);
                View.multiplierController_multiplierController_double();

                await _collectPrizeCompletionSource.Task.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Restores automatic balance updates and detaches the timer; the null check covers a stop
        /// that happens before OnInitializeAsync created the timer.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            _balanceUpdater.ResumeUpdate(true);

            if (_timer != null)
            {
                _timer.Stop();
                _timer.Elapsed -= OnTimerElapsed;
            }
        }

        /// <summary>
        /// Fades the background sound volume from 1 to 0 over 500 ms, replacing any fade still
        /// running on the shared activator; does nothing without a sound scene.
        /// </summary>
        public void SuspendBgSound()
        {
            if (Operation.SoundScene == null)
            {
                return;
            }

            var actionActivator = GetSoundActionActivator();
            actionActivator.Stop();

            actionActivator.Action = new SequenceAction(
                new InterpolateIntervalAction<float>().WithParameters(500, 1f, 0f, MathHelper.LinearInterpolation,
                    value => Operation.SoundScene.SetBgSoundVolume(value))
            );

            actionActivator.Start();
        }

        /// <summary>
        /// Fades the background volume back from 0 to 1 over 500 ms and waits 500 ms, so callers
        /// continue only after the fade length has passed.
        /// </summary>
        public async Task ResumeBgSound()
        {
            if (Operation.SoundScene == null)
            {
                return;
            }

            var actionActivator = GetSoundActionActivator();
            actionActivator.Stop();

            actionActivator.Action = new SequenceAction(
                new InterpolateIntervalAction<float>().WithParameters(500, 0f, 1f, MathHelper.LinearInterpolation,
                    value => Operation.SoundScene.SetBgSoundVolume(value))
            );

            actionActivator.Start();
            await GameTimer.Wait(500);
        }

        /// <summary>
        /// Creates the fade activator on first use, on the view's FramePulse, and reuses it
        /// afterwards, so each fade stops the other.
        /// </summary>
        private ActionActivator GetSoundActionActivator()
        {
            if (_fadeSoundActionActivator != null)
            {
                return _fadeSoundActionActivator;
            }

            _fadeSoundActionActivator = new ActionActivator(View.FramePulse);
            return _fadeSoundActionActivator;
        }
    }
}
