/*
 * Drives the event map popup with five chip types. On initialize it marks the feature open, logs
 * the display (and the mystery chip animation when the operation carries one), wires the buttons,
 * repaints on InfoUpdated and ChipReceived, and shows the state, the offer and the current map. A
 * chip tap sets UseChipsInProgress and awaits UseChips. It then repaints, moves to the result's
 * map, plays each passed step's reward in order, and restarts the challenge when the round
 * finished. The flag is cleared in finally and blocks Close and Buy meanwhile. Maps are built
 * lazily, and their progress is drawn as fill bars.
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
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    /// <summary>
    /// Runs the event map: the chips held, the timer, the grand prize and each map's progress. A
    /// chip tap spends it on the server and shows what the move won: step and station prizes, the
    /// roulette, and the grand prize, after which the next round starts.
    /// </summary>
    public class CashInVegasMapController : OperationControllerBase<CashInVegasMapOperation, CashInVegasMapView>
    {
        /// <summary>
        /// Sizes _maps and bounds the clamp in ShowMap; it must match the three map holders in the
        /// view.
        /// </summary>
        private const int MapsCount = 3;

        private readonly ICashInVegasManager _cashInVegasManager;
        private readonly ICashInVegasClientEvents _clientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Built on the first show of each map; a null slot means not built yet.
        /// </summary>
        private readonly Node[] _maps = new Node[MapsCount];
        private int _shownMap;

        public CashInVegasMapController(CashInVegasMapView view, CashInVegasMapOperation operation,
            ICashInVegasManager cashInVegasManager, ICashInVegasClientEvents clientEvents, IViewFactory viewFactory,
            IPaymentService paymentService, IPriceFormatter priceFormatter)
            : base(view, operation)
        {
            _cashInVegasManager = cashInVegasManager;
            _clientEvents = clientEvents;
            _viewFactory = viewFactory;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _cashInVegasManager.IsFeatureOpened = true;
            _clientEvents.CashInVegasMap(CashInVegasMapEventValue.Displayed);
            // The extra event is logged only when the popup was opened with a mystery chip id.
            if (Operation.MysteryChipId != null)
                _clientEvents.CashInVegasMap(CashInVegasMapEventValue.MysteryChipAnim, Operation.MysteryChipId);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            SetupActionEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, () => ShowMap(_shownMap + 1));
            // Each colour button spends one chip type, red Chip1 through gold Chip5.
            SetupEventHandler(act => View.redChipsClicked += act, act => View.redChipsClicked -= act, () => ChipClicked(ChipType.Chip1));
            SetupEventHandler(act => View.blueChipsClicked += act, act => View.blueChipsClicked -= act, () => ChipClicked(ChipType.Chip2));
            SetupEventHandler(act => View.greenChipsClicked += act, act => View.greenChipsClicked -= act, () => ChipClicked(ChipType.Chip3));
            SetupEventHandler(act => View.blackChipsClicked += act, act => View.blackChipsClicked -= act, () => ChipClicked(ChipType.Chip4));
            SetupEventHandler(act => View.goldChipsClicked += act, act => View.goldChipsClicked -= act, () => ChipClicked(ChipType.Chip5));
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // The bool that InfoUpdated carries is ignored; any update triggers a full repaint.
            SetupActionEventHandler<bool>(act => _cashInVegasManager.InfoUpdated += act, act => _cashInVegasManager.InfoUpdated -= act, _ => ShowState());
            SetupActionEventHandler<ChipReceivedArgs>(act => _cashInVegasManager.ChipReceived += act, act => _cashInVegasManager.ChipReceived -= act, _ => ShowState());

            View.Modes_start();
            ShowState();
            SetupOffer();
            ShowMap(_cashInVegasManager.State?.MapIndex ?? 0);
        }

        protected override void OnStop()
        {
            _cashInVegasManager.IsFeatureOpened = false;
            _clientEvents.CashInVegasMap(CashInVegasMapEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // Ignored while a chip move runs and once the operation is already complete.
            if (_cashInVegasManager.UseChipsInProgress || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked()
        {
            // The info event is logged before the child popup starts.
            _clientEvents.CashInVegasMap(CashInVegasMapEventValue.Info);
            return Operation.Context.StartChildOperation<CashInVegasInfoOperation>();
        }

        private void UpdateTimer()
        {
            // Without state the timer text is left unchanged.
            if (_cashInVegasManager.State == null)
                return;
            View.Timer.Text = TimeUtils.FormatFeatureTimer(_cashInVegasManager.TimeToEnd);
        }

        /// <summary>
        /// The grand prize, the timer, and each chip's count with its indicator hidden at zero.
        /// </summary>
        private void ShowState()
        {
            var state = _cashInVegasManager.State;
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);
            UpdateTimer();

            // Three parallel arrays: index i holds the text, show action and hide action of the
            // same colour.
            var values = new[] { View.RedChipsindicatorvalue, View.BlueChipsindicatorvalue, View.GreenChipsindicatorvalue, View.BlackChipsindicatorvalue, View.GoldChipsindicatorvalue };
            var shows = new Action[] { View.redChipsindicator_show, View.blueChipsindicator_show, View.greenChipsindicator_show, View.blackChipsindicator_show, View.goldChipsindicator_show };
            var hides = new Action[] { View.redChipsindicator_hide, View.blueChipsindicator_hide, View.greenChipsindicator_hide, View.blackChipsindicator_hide, View.goldChipsindicator_hide };
            // Pairs chips with colours by enum value order. The buttons map red to Chip1 through
            // gold to Chip5, so the values must sort in that order.
            var chips = (ChipType[])Enum.GetValues(typeof(ChipType));
            // Bounded by both lengths, so extra enum values are left without an indicator.
            for (int i = 0; i < chips.Length && i < values.Length; i++)
            {
                var count = _cashInVegasManager.GetChipCount(chips[i]);
                values[i].Text = count.ToString();
                // An indicator shows only when its count is above zero.
                if (count > 0) shows[i](); else hides[i]();
            }
        }

        private void SetupOffer()
        {
            var option = _cashInVegasManager.State?.PaymentOptionWrapper?.PaymentOption;
            if (option == null)
            {
                // Only the buy button is hidden here; the offer texts stay unset.
                View.BuyBtn.Visible = View.BuyBtn.Active = false;
                return;
            }

            View.Amount.Text = NumberFormatter.Format(option.EndValue);
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
        }

        private async Task BuyClicked()
        {
            var wrapper = _cashInVegasManager.State?.PaymentOptionWrapper;
            // Refused while a chip move is in flight.
            if (wrapper?.PaymentOption == null || _cashInVegasManager.UseChipsInProgress)
                return;

            _clientEvents.CashInVegasMap(CashInVegasMapEventValue.Buy);
            // The bought chips arrive through the feature's purchase handler, which refreshes the
            // state and raises InfoUpdated.
            await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            // Repaints after the purchase call returns, in addition to the repaint InfoUpdated
            // triggers.
            ShowState();
        }

        /// <summary>
        /// Shows one of the maps, building its scene on first use; the index is clamped to the
        /// maps that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            // Clamps to 0..2: back from 0 stays at 0 and next from 2 stays at 2.
            mapIndex = Math.Max(0, Math.Min(MapsCount - 1, mapIndex));
            _shownMap = mapIndex;

            // The end buttons are hidden rather than disabled.
            if (mapIndex > 0) View.backBtn_up(); else View.backBtn_hide();
            if (mapIndex < MapsCount - 1) View.nextBtn_up(); else View.nextBtn_hide();

            if (_maps[mapIndex] == null)
            {
                _maps[mapIndex] = CreateMap(mapIndex);
                var holder = new[] { View.Map_0_holder, View.Map_1_holder, View.Map_2_holder }[mapIndex];
                _maps[mapIndex].Initialize();
                holder.AddChild(_maps[mapIndex]);
            }
            // Redrawn on every show so a move's new position appears on maps built earlier.
            ShowProgress(mapIndex);
        }

        private Node CreateMap(int mapIndex)
        {
            switch (mapIndex)
            {
                case 0: return _viewFactory.CreateView<CashInVegasMap0View>();
                case 1: return _viewFactory.CreateView<CashInVegasMap1View>();
                // Any index past 1 builds the third map.
                default: return _viewFactory.CreateView<CashInVegasMap2View>();
            }
        }

        /// <summary>
        /// The paths between the steps fill with the progress: maps before the current one are
        /// complete, later ones untouched.
        /// </summary>
        private void ShowProgress(int mapIndex)
        {
            var state = _cashInVegasManager.State;
            var steps = state?.Maps?.ElementAtOrDefault(mapIndex)?.Steps;
            var map = _maps[mapIndex];
            // Nothing is drawn without steps for this map.
            if (steps == null || map == null)
                return;

            // Progress is measured in steps along this map.
            var progress = MapProgress(state.MapIndex ?? 0, state.MapProgress ?? 0, mapIndex, steps.Count);
            for (int i = 0; i < steps.Count; i++)
            {
                // Bar i gets progress minus i, clamped to 0..1. With progress 2.4, bars 0 and 1
                // are full, bar 2 is at 0.4 and later bars are empty. A missing bar is skipped.
                map.FindById<ProgressBarNode>("progress_" + i)?.Numeric.SetValues(0, (float)Math.Max(0, Math.Min(1, progress - i)), 1);
            }
        }

        /// <summary>
        /// How far the player is on the given map, in steps: all of an earlier map, none of a later
        /// one, and the state's progress on the current one (kept within the map).
        /// </summary>
        internal static double MapProgress(int currentMap, double mapProgress, int mapIndex, int stepsCount)
        {
            // Example with 8 steps and current map 1: map 0 returns 8, map 2 returns 0, and map 1
            // returns the progress clamped, so 9.5 gives 8 and -1 gives 0.
            if (mapIndex < currentMap)
                return stepsCount;
            if (mapIndex > currentMap)
                return 0;
            return Math.Min(stepsCount, Math.Max(0, mapProgress));
        }

        private async Task ChipClicked(ChipType chip)
        {
            // Ignores taps during a running move and on chips the player does not hold.
            if (_cashInVegasManager.UseChipsInProgress || _cashInVegasManager.GetChipCount(chip) <= 0)
                return;

            // Set before the first await, so a second tap, Close and Buy are all refused until the
            // move and its popups end.
            _cashInVegasManager.UseChipsInProgress = true;
            try
            {
                _clientEvents.CashInVegasMap(CashInVegasMapEventValue.Progress, chip.GetDescription());
                // The map before the move is the fallback for step results that carry no map
                // index.
                var mapBefore = _cashInVegasManager.State?.MapIndex ?? 0;
                var result = await _cashInVegasManager.UseChips(chip).ConfigureAwait(false);
                // Repaints the chip counts, now one lower, before the rewards play.
                ShowState();
                ShowMap(result?.MapIndex ?? _shownMap);
                await ShowRewards(result, mapBefore).ConfigureAwait(false);

                // The challenge restarts only after every reward popup has closed.
                if (result?.RoundFinished == true)
                {
                    // The new round's counts and map are shown once the restart completes.
                    await _cashInVegasManager.RestartChallenge().ConfigureAwait(false);
                    ShowState();
                    ShowMap(_cashInVegasManager.State?.MapIndex ?? 0);
                }
            }
            finally
            {
                // In finally, so a failed call still releases the flag.
                _cashInVegasManager.UseChipsInProgress = false;
            }
        }

        /// <summary>
        /// Shows each step the move passed in order: the roulette, a station prize or a step
        /// prize; then the grand prize when the round was won.
        /// </summary>
        private async Task ShowRewards(CashInVegasProgressResultDTO result, int mapBefore)
        {
            foreach (var stepResult in result?.StepResults ?? new List<CashInVegasStepResultDTO>())
            {
                var mapIndex = stepResult.MapIndex ?? mapBefore;
                var steps = _cashInVegasManager.State?.Maps?.ElementAtOrDefault(mapIndex)?.Steps ?? new List<CashInVegasStepDTO>();
                // A missing step index becomes -1 and yields a null step.
                var step = steps.ElementAtOrDefault(stepResult.StepIndex ?? -1);

                // The wheel is checked first, so a station that carries a wheel shows the roulette
                // instead of the station prize.
                if (stepResult.Wheel != null)
                {
                    await Operation.Context.StartChildOperation<CashInVegasRouletteOperation>(stepResult).ConfigureAwait(false);
                }
                else if (stepResult.Type == StepType.Station.GetDescription())
                {
                    // The station's position comes from GetStepIndexByType, and falls back to 0
                    // when the step was not found.
                    var stationIndex = step != null ? steps.GetStepIndexByType(step) : 0;
                    await Operation.Context.StartChildOperation<CashInVegasRewardStationOperation>(mapIndex, stationIndex, stepResult).ConfigureAwait(false);
                }
                else
                {
                    await Operation.Context.StartChildOperation<CashInVegasRewardStepOperation>(stepResult).ConfigureAwait(false);
                }
            }

            // The grand prize follows all the step popups.
            if (result?.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<CashInVegasRewardGrandPrizeOperation>(result.GrandPrizeReward).ConfigureAwait(false);
        }
    }
}
