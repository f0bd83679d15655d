/*
 * Drives the candy map popup. On initialize it marks the feature open, wires the view buttons and
 * the manager's ProgressUpdate and EndFeature events, and then paints the state, the offer, the
 * piggy button and the player's current map. Play sets the manager's UseChipsInProgress flag and
 * awaits Progress. It then moves to the result's map, shows each reward as a child operation in
 * turn, and starts the next cycle when the round finished. The flag is cleared in a finally block,
 * and Close and BuyClicked do nothing while it is set. Map scenes are built lazily into _maps, and
 * _shownMap remembers which one the back and next buttons step from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.PiggyView;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.FeaturePlugins.CandylandMagic.UI.Maps;
using Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards;
using Solrivex.FeaturePlugins.CandyLandMagic.Services;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    /// <summary>
    /// Runs the candy map: the chips held, the timer, the grand prize, the offer and each map's
    /// stations. Play spends a chip on the server and shows what the move won: the coins of the
    /// steps it passed together, the workshop at the end of a map, each chip challenge it started,
    /// and the grand prize, after which the next cycle starts. The reward popups fly their coins
    /// through UpdateBalance.
    /// </summary>
    public class CandylandMagicPopupController : OperationControllerBase<CandylandMagicPopupOperation, CandylandMagicPopupView>
    {
        private readonly ICandylandMagicManager _featureManager;
        private readonly ICandylandMagicClientEvents _clientEvents;
        private readonly IHeadlinePiggyManager<ICandylandMagicManager> _piggyManager;
        private readonly IViewFactory _viewFactory;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;
        /// <summary>
        /// Scene per map, created the first time that map is shown and then reused; a null slot
        /// means the map is not built yet.
        /// </summary>
        private readonly Node[] _maps = new Node[CandylandMagicConstants.MapsCount];
        /// <summary>
        /// Always a clamped index after ShowMap; back and next move one step from it.
        /// </summary>
        private int _shownMap;

        public CandylandMagicPopupController(CandylandMagicPopupView view, CandylandMagicPopupOperation operation,
            ICandylandMagicManager featureManager, ICandylandMagicClientEvents clientEvents,
            IHeadlinePiggyManager<ICandylandMagicManager> piggyManager, IViewFactory viewFactory,
            IPaymentService paymentService, IPriceFormatter priceFormatter, DynamicBalancePanelHelper balancePanelHelper)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _clientEvents = clientEvents;
            _piggyManager = piggyManager;
            _viewFactory = viewFactory;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
            _balancePanelHelper = balancePanelHelper;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Stays true for the popup's lifetime and is reset in OnStop.
            _featureManager.IsFeatureOpened = true;
            _clientEvents.PopupEvent(CandylandMagicPopupName.Map, CandylandMagicPopupEventValue.Displayed);

            // Close also handles EndFeature, so the popup ends with the feature unless a move is
            // still running.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, () => Operation.Context.StartChildOperation<CandylandMagicInfoOperation>());
            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, PlayClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupActionEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, () => ShowMap(_shownMap + 1));
            // The view raises OnUpdate every frame, so the countdown text is rewritten each frame.
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // ProgressUpdate repaints only the grand prize, the timer and the chips; the map's
            // sled and bags are redrawn by ShowMap.
            SetupActionEventHandler(act => _featureManager.ProgressUpdate += act, act => _featureManager.ProgressUpdate -= act, ShowState);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            View.Modes_show();
            ShowState();
            SetupOffer();
            SetupPiggyBank();
            // Opens on the player's current map, or on the first map when there is no state.
            ShowMap(_featureManager.State?.MapIndex ?? 0);
        }

        protected override void OnStop()
        {
            _featureManager.IsFeatureOpened = false;
            _clientEvents.PopupEvent(CandylandMagicPopupName.Map, CandylandMagicPopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // While a Play move runs the popup stays open. An already completed operation is not
            // completed a second time.
            if (_featureManager.UseChipsInProgress || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Flies the coins a reward popup credited from its button to the balance.
        /// </summary>
        public Task UpdateBalance(double coins, Vector2D startPosition)
        {
            // The reward popups receive this controller and call this method with the amount and
            // the button position to start the flight from.
            return _balancePanelHelper.Show(View, startPosition, coins);
        }

        private void UpdateTimer()
        {
            // Without state the timer text is left as it was.
            if (_featureManager.State == null)
                return;
            View.TimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
        }

        /// <summary>
        /// The grand prize, the timer and the chips on the play button, which is disabled with
        /// none left.
        /// </summary>
        private void ShowState()
        {
            var state = _featureManager.State;
            // With no state the grand prize reads 0.
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);
            if (_featureManager.ShowTimer) View.timerStates_default_timer(); else View.timerStates_hide_timer();
            UpdateTimer();

            var chips = _featureManager.GetSnowflakesCount(state);
            View.PlayBtnamount.Text = chips.ToString();
            // A disabled button at zero chips; PlayClicked repeats the check in case the tap still
            // arrives.
            if (chips > 0) View.playBtn_up(); else View.playBtn_dis();
        }

        private void SetupOffer()
        {
            var option = _featureManager.State?.PaymentOptionWrapper?.PaymentOption;
            // With no payment option the hot deal panel and the buy button are hidden, and the
            // offer texts stay unset. This runs only at initialize, so an offer that appears later
            // shows on the next open.
            if (option == null)
            {
                View.salePanel_hotDealController_hide();
                View.BuyBtn.Visible = View.BuyBtn.Active = false;
                return;
            }

            View.SalePanelamount.Text = NumberFormatter.Format(option.EndValue);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
        }

        private async Task BuyClicked()
        {
            var wrapper = _featureManager.State?.PaymentOptionWrapper;
            // Buying is refused while a Play move is in flight.
            if (wrapper?.PaymentOption == null || _featureManager.UseChipsInProgress)
                return;

            _clientEvents.PopupEvent(CandylandMagicPopupName.Map, CandylandMagicPopupEventValue.Buy);
            // The bought chips arrive through the feature's purchase handler, which refreshes the
            // state and raises ProgressUpdate.
            await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
        }

        /// <summary>
        /// The piggy bank button, shown while the piggy is on; it opens the piggy popup.
        /// </summary>
        private void SetupPiggyBank()
        {
            // With the piggy off no button is created, and the holder stays empty.
            if (!_piggyManager.Enabled)
                return;

            var piggyBank = _viewFactory.CreateView<CandylandMagicPiggyBtnViewBase>();
            // The button is initialized before it is attached, in the same order used for the
            // maps.
            piggyBank.Initialize();
            View.PiggyFeatureHolder.AddChild(piggyBank);
            piggyBank.Modes_show();
            SetupEventHandler(act => piggyBank.openBtnClicked += act, act => piggyBank.openBtnClicked -= act,
                () => Operation.Context.StartChildOperation<HeadlinePiggyOperation<CandylandMagicPiggyView, CandylandMagicPiggyInfoView, ICandylandMagicManager>>());
        }

        /// <summary>
        /// Shows one of the maps, building its scene on first use; the index is clamped to the
        /// maps that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            // Clamps the index. With three maps, back from 0 asks for -1 and stays at 0, and next
            // from 2 asks for 3 and stays at 2.
            mapIndex = Math.Max(0, Math.Min(CandylandMagicConstants.MapsCount - 1, mapIndex));
            _shownMap = mapIndex;
            View.Map.SendEventIfNeeded("map_" + mapIndex);

            // Back is disabled on the first map and next on the last.
            if (mapIndex > 0) View.backBtn_up(); else View.backBtn_dis();
            if (mapIndex < CandylandMagicConstants.MapsCount - 1) View.nextBtn_up(); else View.nextBtn_dis();

            if (_maps[mapIndex] == null)
            {
                _maps[mapIndex] = CreateMap(mapIndex);
                // There are three holders, so the index must be below three here.
                var holder = new[] { View.Map_0_holder, View.Map_1_holder, View.Map_2_holder }[mapIndex];
                _maps[mapIndex].Initialize();
                holder.AddChild(_maps[mapIndex]);
            }
            // Progress is redrawn on every show, including maps already built, so a move's new
            // position appears.
            ShowProgress(mapIndex);
        }

        private Node CreateMap(int mapIndex)
        {
            switch (mapIndex)
            {
                case 0: return _viewFactory.CreateView<CandylandMagicMap0View>();
                case 1: return _viewFactory.CreateView<CandylandMagicMap1View>();
                // Any index past 1 builds the third map.
                default: return _viewFactory.CreateView<CandylandMagicMap2View>();
            }
        }

        /// <summary>
        /// The sled stands at the last station reached and the stations behind it show as reached.
        /// </summary>
        private void ShowProgress(int mapIndex)
        {
            var state = _featureManager.State;
            var steps = state?.Maps?.ElementAtOrDefault(mapIndex)?.Steps;
            // Skipped when the state has no steps for this map or the scene does not implement
            // ICandylandMagicMap.
            if (steps == null || !(_maps[mapIndex] is ICandylandMagicMap map))
                return;

            // Example: steps [coin, bag, coin, bag, coin], current map 1, progress 3.7, mapIndex
            // 1. Floor gives 3 steps passed, which hold one bag, so "sled_1" and "step_1" are
            // sent.
            var stations = StationsReached(steps, state.MapIndex ?? 0, state.MapProgress ?? 0, mapIndex);
            map.SledStates.SendEventIfNeeded("sled_" + stations);
            map.BagsStates.SendEventIfNeeded("step_" + stations);
        }

        /// <summary>
        /// The stations of the given map the player has passed: all of an earlier map, none of a
        /// later one, and on the current map those before the state's progress.
        /// </summary>
        internal static int StationsReached(List<CandyLandMagicStepDTO> steps, int currentMap, double mapProgress, int mapIndex)
        {
            // Example: an earlier map counts all of its steps and a later one counts none. On the
            // current map negative progress becomes 0, and progress past the end is cut off by
            // Take.
            var passed = mapIndex < currentMap ? steps.Count : mapIndex > currentMap ? 0 : (int)Math.Max(0, Math.Floor(mapProgress));
            // Only steps whose Type is BagPointName count, and null steps never do.
            return steps.Take(passed).Count(IsStation);
        }

        private static bool IsStation(CandyLandMagicStepDTO step) => step?.Type == CandylandMagicConstants.BagPointName;

        private async Task PlayClicked()
        {
            // Ignores taps while a move is running and when no chips remain.
            if (_featureManager.UseChipsInProgress || _featureManager.GetSnowflakesCount(_featureManager.State) <= 0)
                return;

            // The flag is set before the first await, so a second tap, Close and Buy are all
            // blocked until the move and its popups finish.
            _featureManager.UseChipsInProgress = true;
            try
            {
                _clientEvents.PopupEvent(CandylandMagicPopupName.Map, CandylandMagicPopupEventValue.Click);
                // A snapshot taken before the move; ShowRewards compares it with the refreshed
                // state to find the challenges this move started.
                var challengesBefore = _featureManager.State?.ChipChallenges;
                var result = await _featureManager.Progress().ConfigureAwait(false);

                // Falls back to the shown map when the result or its map index is missing.
                ShowMap(result?.MapIndex ?? _shownMap);
                await ShowRewards(result, challengesBefore).ConfigureAwait(false);

                // The next cycle starts only after every reward popup of the winning move has
                // closed.
                if (result?.RoundFinished == true)
                {
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                    // Shows the map the new cycle's state points to.
                    ShowMap(_featureManager.State?.MapIndex ?? 0);
                }
            }
            finally
            {
                // In finally, so a failing Progress or popup still releases the flag and lets the
                // popup close.
                _featureManager.UseChipsInProgress = false;
            }
        }

        /// <summary>
        /// The workshop of each map the move completed, then the coins of the other steps it passed
        /// in one popup, each chip challenge it started, and the grand prize when the round was
        /// won.
        /// </summary>
        private async Task ShowRewards(CandyLandMagicProgressResultDTO result, List<CashInVegasChipChallengeDTO> challengesBefore)
        {
            // Coins of every passed step that is not a map's last, shown together in one popup.
            double stepsReward = 0;
            foreach (var stepResult in result?.StepResults ?? new List<CandyLandMagicStepResultDTO>())
            {
                // A step result without its own map index uses the result's map, and then the
                // shown one.
                var mapIndex = stepResult.MapIndex ?? result.MapIndex ?? _shownMap;
                var steps = _featureManager.State?.Maps?.ElementAtOrDefault(mapIndex)?.Steps ?? new List<CandyLandMagicStepDTO>();
                // A missing index becomes -1, ElementAtOrDefault returns null for it, and the step
                // is skipped.
                var stepIndex = stepResult.StepIndex ?? -1;
                var step = steps.ElementAtOrDefault(stepIndex);
                if (step == null)
                    continue;

                // The last step of a map is its workshop and gets its own awaited popup. On a 10
                // step map, index 9 opens the workshop while index 4 adds its reward to the sum.
                if (stepIndex == steps.Count - 1)
                    await Operation.Context.StartChildOperation<CandylandMagicWorkshopRewardOperation>(step, mapIndex, stepResult, this).ConfigureAwait(false);
                else
                    stepsReward += step.GetRewardValue();
            }

            // The combined popup appears only when the summed coins are above zero.
            if (stepsReward > 0)
                await Operation.Context.StartChildOperation<CandylandMagicSkipProgressOperation>(stepsReward, this).ConfigureAwait(false);

            challengesBefore = challengesBefore ?? new List<CashInVegasChipChallengeDTO>();
            // A challenge counts as started when it is not rewarded, still has time left, and no
            // challenge from before the move matches its map index, start and end.
            var started = (_featureManager.State?.ChipChallenges ?? new List<CashInVegasChipChallengeDTO>())
                .Where(c => c.Rewarded != true && _featureManager.GetChipChallengeTimeToEnd(c) > TimeSpan.Zero
                    && !challengesBefore.Any(b => b.MapIndex == c.MapIndex && b.ChallengeStart == c.ChallengeStart && b.ChallengeEnd == c.ChallengeEnd));
            // ToList fixes the set before the popups are awaited, so state changes during them do
            // not alter it.
            foreach (var challenge in started.ToList())
                await Operation.Context.StartChildOperation<CandylandMagicChallengeStartPopupOperation>(challenge).ConfigureAwait(false);

            // The grand prize popup comes last, after the step and challenge popups.
            if (result?.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<CandylandMagicGrandPrizeRewardOperation>(result.GrandPrizeReward, this).ConfigureAwait(false);
        }
    }
}
