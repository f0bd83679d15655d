/*
 * Runs the event map popup: it shows the candy counts, timer, grand prize and candy offer, and
 * spends one candy on the server when the player taps it. OnInitialize subscribes to view buttons
 * and manager events and draws the first state, and every later manager update redraws the counts
 * through ShowState. A candy tap sets the manager's shared UseChipsInProgress flag. While it is
 * set, other taps, buying and closing are refused. The tap then awaits the server result, redraws,
 * shows each reward popup in order and, when the round finished, restarts the challenge. Map
 * scenes are built lazily and cached per index. ShowProgress draws each step from the state's map
 * index and progress.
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
using Solrivex.FeaturePlugins.CashInVegas;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.FeaturePlugins.Halloween.Services;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    /// <summary>
    /// Runs the event map: the candies held, the timer, the grand prize and each map's progress. A
    /// candy tap spends it on the server and shows what the move won: step and station prizes,
    /// mini-games, and the grand prize, after which the next round starts.
    /// </summary>
    public class HalloweenMapController : OperationControllerBase<HalloweenMapOperation, HalloweenMapView>
    {
        private readonly IHalloweenManager _halloweenManager;
        private readonly IHalloweenClientEvents _clientEvents;
        private readonly IViewFactory _viewFactory;
        private readonly IPaymentService _paymentService;
        private readonly IPriceFormatter _priceFormatter;
        /// <summary>
        /// Holds one cached scene per map index. An entry stays null until ShowMap first shows that
        /// map, and later visits reuse it.
        /// </summary>
        private readonly Node[] _maps = new Node[HalloweenConstants.MapsCount];
        /// <summary>
        /// The map currently on screen. The back and next buttons step from it, and it is the
        /// fallback when a move result has no map index.
        /// </summary>
        private int _shownMap;

        public HalloweenMapController(HalloweenMapView view, HalloweenMapOperation operation,
            IHalloweenManager halloweenManager, IHalloweenClientEvents clientEvents, IViewFactory viewFactory,
            IPaymentService paymentService, IPriceFormatter priceFormatter)
            : base(view, operation)
        {
            _halloweenManager = halloweenManager;
            _clientEvents = clientEvents;
            _viewFactory = viewFactory;
            _paymentService = paymentService;
            _priceFormatter = priceFormatter;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Set to true here and back to false in OnStop, so the manager knows the map is open
            // for exactly the popup's lifetime.
            _halloweenManager.IsFeatureOpened = true;
            _clientEvents.HeadlineMap(HalloweenMapEventValue.Displayed);
            // Only a popup opened from a mystery chip entry reports the extra mystery chip
            // animation event.
            if (Operation.MysteryChipId != null)
                _clientEvents.HeadlineMap(HalloweenMapEventValue.MysteryChipAnim, Operation.MysteryChipId);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupEventHandler(act => View.buyBtnClicked += act, act => View.buyBtnClicked -= act, BuyClicked);
            // The back and next handlers may pass -1 or one past the last map, and ShowMap clamps
            // the index into range.
            SetupActionEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, () => ShowMap(_shownMap + 1));
            // Each of the five candy buttons spends a different chip type, and the same pairing is
            // used for the indicators in ShowState.
            SetupEventHandler(act => View.candy_0Clicked += act, act => View.candy_0Clicked -= act, () => CandyClicked(ChipType.Chip1));
            SetupEventHandler(act => View.candy_1Clicked += act, act => View.candy_1Clicked -= act, () => CandyClicked(ChipType.Chip2));
            SetupEventHandler(act => View.candy_2Clicked += act, act => View.candy_2Clicked -= act, () => CandyClicked(ChipType.Chip3));
            SetupEventHandler(act => View.candy_3Clicked += act, act => View.candy_3Clicked -= act, () => CandyClicked(ChipType.Chip4));
            SetupEventHandler(act => View.candy_4Clicked += act, act => View.candy_4Clicked -= act, () => CandyClicked(ChipType.Chip5));
            SetupActionEventHandler(act => View.OnUpdate += act, act => View.OnUpdate -= act, UpdateTimer);
            // Both manager events trigger the same full redraw of counts and prize, and their
            // arguments are ignored.
            SetupActionEventHandler<bool>(act => _halloweenManager.InfoUpdated += act, act => _halloweenManager.InfoUpdated -= act, _ => ShowState());
            SetupActionEventHandler<ChipReceivedArgs>(act => _halloweenManager.ChipReceived += act, act => _halloweenManager.ChipReceived -= act, _ => ShowState());

            // The view is started, then the state, offer and map are drawn. Without a state the
            // map shown is map 0.
            View.Modes_start();
            ShowState();
            SetupOffer();
            ShowMap(_halloweenManager.State?.MapIndex ?? 0);
        }

        protected override void OnStop()
        {
            _halloweenManager.IsFeatureOpened = false;
            _clientEvents.HeadlineMap(HalloweenMapEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // Closing is refused while a candy move runs, so reward popups are never cut off.
            // Closing is also refused once the operation is complete, so Complete is reached at
            // most once from here.
            if (_halloweenManager.UseChipsInProgress || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked()
        {
            _clientEvents.HeadlineMap(HalloweenMapEventValue.Info);
            return Operation.Context.StartChildOperation<HalloweenInfoOperation>();
        }

        private void UpdateTimer()
        {
            // Called every frame through the view's OnUpdate, so without a state the timer text is
            // simply left as it was.
            if (_halloweenManager.State == null)
                return;
            View.Timer.Text = TimeUtils.FormatFeatureTimer(_halloweenManager.TimeToEnd);
        }

        private void ShowState()
        {
            var state = _halloweenManager.State;
            // Without a state the grand prize shows as 0.
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);
            UpdateTimer();

            var values = new[] { View.Candy_0indicatorvalue, View.Candy_1indicatorvalue, View.Candy_2indicatorvalue, View.Candy_3indicatorvalue, View.Candy_4indicatorvalue };
            var shows = new Action[] { View.candy_0indicator_show, View.candy_1indicator_show, View.candy_2indicator_show, View.candy_3indicator_show, View.candy_4indicator_show };
            var hides = new Action[] { View.candy_0indicator_hide, View.candy_1indicator_hide, View.candy_2indicator_hide, View.candy_3indicator_hide, View.candy_4indicator_hide };
            // Chip types are paired with the five indicators in enum declaration order, and the
            // loop stops at the shorter of the two lists. A count of 0 hides the indicator, and
            // any positive count shows it.
            var chips = (ChipType[])Enum.GetValues(typeof(ChipType));
            for (int i = 0; i < chips.Length && i < values.Length; i++)
            {
                var count = _halloweenManager.GetChipCount(chips[i]);
                values[i].Text = count.ToString();
                if (count > 0) shows[i](); else hides[i]();
            }
        }

        private void SetupOffer()
        {
            var option = _halloweenManager.State?.PaymentOptionWrapper?.PaymentOption;
            // Without a payment option the buy button is both hidden and deactivated, and the
            // offer texts are not filled.
            if (option == null)
            {
                View.BuyBtn.Visible = View.BuyBtn.Active = false;
                return;
            }

            View.Amount.Text = NumberFormatter.Format(option.EndValue);
            // A missing loyalty contribution shows as 0.
            View.LoyaltyTxt.Text = NumberFormatter.Format(option.ContributionPoints.GetValueOrDefault());
            View.PriceTxt.SetupLocalPriceSafe(_priceFormatter, option);
        }

        private async Task BuyClicked()
        {
            var wrapper = _halloweenManager.State?.PaymentOptionWrapper;
            // Buying is refused without an option or while a candy move runs.
            if (wrapper?.PaymentOption == null || _halloweenManager.UseChipsInProgress)
                return;

            _clientEvents.HeadlineMap(HalloweenMapEventValue.Buy);
            // The bought candies arrive through the feature's purchase update, which refreshes the
            // state and raises InfoUpdated.
            await _paymentService.Purchase(wrapper.PaymentOption, wrapper.Source, wrapper.PaymentOption.Id).ConfigureAwait(false);
            // The counts are redrawn after the purchase call returns, and also again when
            // InfoUpdated arrives.
            ShowState();
        }

        /// <summary>
        /// Shows one of the maps, building its scene on first use; the index is clamped to the
        /// maps that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            // Clamps the index, for example -1 becomes 0 and MapsCount becomes MapsCount - 1. The
            // clamped value is stored before anything else, so back and next keep stepping from a
            // valid index.
            mapIndex = Math.Max(0, Math.Min(HalloweenConstants.MapsCount - 1, mapIndex));
            _shownMap = mapIndex;
            View.MapBg.SendEvent("map_" + mapIndex);

            // The back button hides on the first map and the next button hides on the last.
            if (mapIndex > 0) View.backBtn_up(); else View.backBtn_hide();
            if (mapIndex < HalloweenConstants.MapsCount - 1) View.nextBtn_up(); else View.nextBtn_hide();

            if (_maps[mapIndex] == null)
            {
                _maps[mapIndex] = CreateMap(mapIndex);
                var holder = new[] { View.Map_0_holder, View.Map_1_holder, View.Map_2_holder, View.Map_3_holder }[mapIndex];
                // A new map scene is initialized before it is attached to that map's holder, and
                // this happens only on the first visit.
                _maps[mapIndex].Initialize();
                holder.AddChild(_maps[mapIndex]);
            }
            ShowProgress(mapIndex);
        }

        private Node CreateMap(int mapIndex)
        {
            switch (mapIndex)
            {
                case 0: return _viewFactory.CreateView<HalloweenMap0View>();
                case 1: return _viewFactory.CreateView<HalloweenMap1View>();
                case 2: return _viewFactory.CreateView<HalloweenMap2View>();
                // Any index of 3 or more gets the fourth map's view.
                default: return _viewFactory.CreateView<HalloweenMap3View>();
            }
        }

        /// <summary>
        /// Pumpkins and stations behind the player show as reached, the pumpkin the player stands
        /// on as active, the rest as not reached; the paths between them fill with the progress.
        /// Maps before the current one are complete, later ones untouched.
        /// </summary>
        private void ShowProgress(int mapIndex)
        {
            var state = _halloweenManager.State;
            // Nothing is drawn when the state has no steps for this map or the map's scene has not
            // been built yet.
            var steps = state?.Maps?.ElementAtOrDefault(mapIndex)?.Steps;
            var map = _maps[mapIndex];
            if (steps == null || map == null)
                return;

            // Example: on the current map with progress 3.5 and ten steps, bars 0 to 2 fill fully,
            // bar 3 fills half and the rest stay empty. Pumpkins 0 to 2 show as active_static,
            // pumpkin 3 as active and the rest as dis.
            var progress = MapProgress(state.MapIndex ?? 0, state.MapProgress ?? 0, mapIndex, steps.Count);
            for (int i = 0; i < steps.Count; i++)
            {
                map.FindById<ProgressBarNode>("progress_" + i)?.Numeric.SetValues(0, (float)Math.Max(0, Math.Min(1, progress - i)), 1);

                var isStation = steps[i].Type == StepType.Station.GetDescription();
                // Node ids count stations and pumpkins separately, so the id suffix is the step's
                // index among steps of its own type, not its position in the list.
                var node = map.FindById((isStation ? "station_" : "pumpkin_") + HalloweenExtensions.GetStepIndexByType(steps, steps[i]));
                if (isStation)
                    node?.SendEvent(i < progress ? "reached_static" : "dis");
                else
                    node?.SendEvent(i < Math.Floor(progress) ? "active_static" : i == Math.Floor(progress) ? "active" : "dis");
            }
        }

        /// <summary>
        /// How far the player is on the given map, in steps: all of an earlier map, none of a later
        /// one, and the state's progress on the current one (kept within the map).
        /// </summary>
        internal static double MapProgress(int currentMap, double mapProgress, int mapIndex, int stepsCount)
        {
            // Example: currentMap 1 and ten steps give 10 for map 0 and 0 for map 2. On map 1, a
            // progress of 12 is capped at 10 and -1 is raised to 0.
            if (mapIndex < currentMap)
                return stepsCount;
            if (mapIndex > currentMap)
                return 0;
            return Math.Min(stepsCount, Math.Max(0, mapProgress));
        }

        private async Task CandyClicked(ChipType chip)
        {
            // Ignores taps during a running move or for a candy type the player has none of.
            if (_halloweenManager.UseChipsInProgress || _halloweenManager.GetChipCount(chip) <= 0)
                return;

            // The flag is set before the first await and cleared in finally, so a failing server
            // call still frees the buttons and Close.
            _halloweenManager.UseChipsInProgress = true;
            try
            {
                _clientEvents.HeadlineMap(HalloweenMapEventValue.Progress, chip.GetDescription());
                // The map index is read before the move, because step results without a map index
                // are resolved against the map the move started on.
                var mapBefore = _halloweenManager.State?.MapIndex ?? 0;
                var result = await _halloweenManager.UseChips(chip).ConfigureAwait(false);
                ShowState();
                // Jumps to the map the server reports, falling back to the current map. The counts
                // and map are redrawn before the reward popups so they appear over the updated
                // progress.
                ShowMap(result?.MapIndex ?? _shownMap);
                await ShowRewards(result, mapBefore).ConfigureAwait(false);

                if (result?.RoundFinished == true)
                {
                    // The restart is run only after every reward popup has closed. The state is
                    // then redrawn from the new round's map.
                    await _halloweenManager.RestartChallenge().ConfigureAwait(false);
                    ShowState();
                    ShowMap(_halloweenManager.State?.MapIndex ?? 0);
                }
            }
            finally
            {
                _halloweenManager.UseChipsInProgress = false;
            }
        }

        /// <summary>
        /// Shows each step the move passed in order: a mini-game, a station prize or a step prize;
        /// then the grand prize when the round was won.
        /// </summary>
        private async Task ShowRewards(CashInVegasProgressResultDTO result, int mapBefore)
        {
            // A null result or a missing step list shows nothing here.
            foreach (var stepResult in result?.StepResults ?? new List<CashInVegasStepResultDTO>())
            {
                var mapIndex = stepResult.MapIndex ?? mapBefore;
                // The steps are looked up in the state as it is after the move. An unknown map
                // gives an empty list.
                var steps = _halloweenManager.State?.Maps?.ElementAtOrDefault(mapIndex)?.Steps ?? new List<CashInVegasStepDTO>();
                // A missing step index becomes -1, so ElementAtOrDefault returns null instead of
                // throwing.
                var step = steps.ElementAtOrDefault(stepResult.StepIndex ?? -1);

                // A mini-game takes precedence over the step type. Each popup is awaited before
                // the next one starts, so they appear one at a time.
                if (stepResult.MiniGame != null)
                {
                    var room = RoomNumber(steps, stepResult.StepIndex ?? 0);
                    await Operation.Context.StartChildOperation<HalloweenMiniGameOperation>(stepResult, room).ConfigureAwait(false);
                }
                else if (stepResult.Type == StepType.Station.GetDescription())
                {
                    // Without a matching step, the station index falls back to 0.
                    var stationIndex = step != null ? HalloweenExtensions.GetStepIndexByType(steps, step) : 0;
                    await Operation.Context.StartChildOperation<RewardStationOperation>(mapIndex, stationIndex, stepResult).ConfigureAwait(false);
                }
                else
                {
                    await Operation.Context.StartChildOperation<RewardStepOperation>(stepResult).ConfigureAwait(false);
                }
            }

            // The grand prize popup always comes after all step popups.
            if (result?.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<RewardGrandPrizeOperation>(result.GrandPrizeReward).ConfigureAwait(false);
        }

        /// <summary>
        /// The mini-game room: mini-games on a map take the rooms in turn, the first one room 0.
        /// </summary>
        internal static int RoomNumber(List<CashInVegasStepDTO> steps, int stepIndex)
        {
            // Counts the mini-game steps strictly before stepIndex. Example: two mini-games before
            // step 7 give 2, taken modulo RoomsCount, so rooms repeat once every room has been
            // used. A negative index counts nothing.
            var before = steps.Take(Math.Max(0, stepIndex)).Count(s => s.MiniGame != null);
            return before % HalloweenConstants.RoomsCount;
        }
    }
}
