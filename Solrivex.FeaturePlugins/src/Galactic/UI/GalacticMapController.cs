/*
 * Runs the Galactic map popup. IsFeatureOpened is raised and a Displayed event is sent on start,
 * and both are undone on stop. Close, info, back and next, five gem buttons and the manager's
 * EndFeature event are wired here. Map scenes are built lazily per index and cached in _maps, and
 * ShowProgress redraws step states on every ShowMap. A gem tap goes through GemClicked, which
 * holds IsGemOpening, the same flag that makes Close ignore requests. It spends the gem on the
 * server, redraws counts and the returned map, plays reward operations in sequence, and on a
 * finished round starts the next cycle and redraws again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Network.Api.GalacticAdventure.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    /// <summary>
    /// Runs the map: shows the gems held, the timer, the grand prize and the current map's
    /// progress. A gem tap spends the gem on the server and shows what the move won: step and
    /// station prizes, a wormhole passage, and the grand prize, after which the next cycle starts.
    /// </summary>
    public class GalacticMapController : OperationControllerBase<GalacticMapOperation, GalacticMapView>
    {
        private readonly IGalacticManager _featureManager;
        private readonly IGalacticClientEvents _featureClientEvents;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Holds one cached scene per map index, null until that map is first shown.
        /// </summary>
        private readonly Node[] _maps = new Node[GalacticConstants.MapsCount];
        /// <summary>
        /// Holds the index most recently accepted by ShowMap after clamping; back and next step
        /// from it.
        /// </summary>
        private int _shownMap;

        public GalacticMapController(GalacticMapView view, GalacticMapOperation operation,
            IGalacticManager featureManager, IGalacticClientEvents featureClientEvents, IViewFactory viewFactory)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _viewFactory = viewFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Raised here and cleared in OnStop, so it is true for the lifetime of the popup.
            _featureManager.IsFeatureOpened = true;
            _featureClientEvents.PopupEvent(GalacticPopupName.Map, GalacticPopupEventValue.Displayed);

            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            // Back and next only add or subtract one, and ShowMap's clamp keeps the index within
            // range at either end.
            SetupActionEventHandler(act => View.backBtnClicked += act, act => View.backBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => View.nextBtnClicked += act, act => View.nextBtnClicked -= act, () => ShowMap(_shownMap + 1));
            // The button numbers are zero-based while the gem types start at Chip1, so gem_0
            // spends Chip1 through to gem_4 spending Chip5.
            SetupEventHandler(act => View.gem_0Clicked += act, act => View.gem_0Clicked -= act, () => GemClicked(GemType.Chip1));
            SetupEventHandler(act => View.gem_1Clicked += act, act => View.gem_1Clicked -= act, () => GemClicked(GemType.Chip2));
            SetupEventHandler(act => View.gem_2Clicked += act, act => View.gem_2Clicked -= act, () => GemClicked(GemType.Chip3));
            SetupEventHandler(act => View.gem_3Clicked += act, act => View.gem_3Clicked -= act, () => GemClicked(GemType.Chip4));
            SetupEventHandler(act => View.gem_4Clicked += act, act => View.gem_4Clicked -= act, () => GemClicked(GemType.Chip5));
            // When the feature ends the map closes, but Close ignores the request while a gem is
            // being opened.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            View.Modes_show();
            ShowState();
            // The map opens on the player's current map, or on map 0 when there is no state.
            ShowMap(_featureManager.State?.MapIndex ?? 0);
        }

        protected override void OnStop()
        {
            _featureManager.IsFeatureOpened = false;
            _featureClientEvents.PopupEvent(GalacticPopupName.Map, GalacticPopupEventValue.Closed);
            base.OnStop();
        }

        public void Close()
        {
            // Close is ignored during a gem opening so the reward sequence is not cut short. It is
            // also ignored once completed, so Complete is not called a second time.
            if (_featureManager.IsGemOpening || Operation.IsCompleted)
                return;
            Operation.Complete(VoidType.Value);
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<GalacticInfoOperation>();
        }

        private void ShowState()
        {
            var state = _featureManager.State;
            View.TimerText.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            View.GrandPrizeTxt.Text = NumberFormatter.FormatLongCoins1K(state?.GrandPrize ?? 0);

            // The i-th GemType value, in the order Enum.GetValues returns them, is drawn into the
            // i-th indicator and value text.
            var indicators = new[] { View.Gem_0indicator, View.Gem_1indicator, View.Gem_2indicator, View.Gem_3indicator, View.Gem_4indicator };
            var values = new[] { View.Gem_0indicatorvalue, View.Gem_1indicatorvalue, View.Gem_2indicatorvalue, View.Gem_3indicatorvalue, View.Gem_4indicatorvalue };
            var gems = (GemType[])Enum.GetValues(typeof(GemType));
            for (int i = 0; i < gems.Length; i++)
            {
                var count = _featureManager.GetChipCount(gems[i]);
                values[i].Text = count.ToString();
                // A gem type with a zero count hides its indicator, and any positive count shows
                // it.
                indicators[i].SendEvent(count > 0 ? "indicator_show" : "indicator_hide");
            }
        }

        /// <summary>
        /// Shows one of the maps, building its scene on first use; the index is clamped to the
        /// maps that exist.
        /// </summary>
        private void ShowMap(int mapIndex)
        {
            // The index is clamped to the range 0 to MapsCount - 1. For example, if MapsCount is
            // 3, then -1 becomes 0 and 3 becomes 2.
            mapIndex = Math.Max(0, Math.Min(GalacticConstants.MapsCount - 1, mapIndex));
            _shownMap = mapIndex;
            View.Map.SendEvent("map_" + mapIndex);

            // Each scene is created and initialized once, before it is added to its holder; later
            // visits reuse it.
            if (_maps[mapIndex] == null)
            {
                _maps[mapIndex] = CreateMap(mapIndex);
                // The holder is picked by index from the three fixed map holders.
                var holder = new[] { View.Map_0_holder, View.Map_1_holder, View.Map_2_holder }[mapIndex];
                _maps[mapIndex].Initialize();
                holder.AddChild(_maps[mapIndex]);
            }
            // Progress is redrawn on every call, including for cached maps, so a revisited map
            // reflects the latest state.
            ShowProgress(mapIndex);
        }

        private Node CreateMap(int mapIndex)
        {
            switch (mapIndex)
            {
                case 0: return _viewFactory.CreateView<GalacticAdventuremap_0ViewBase>();
                case 1: return _viewFactory.CreateView<GalacticAdventuremap_1ViewBase>();
                // The default branch covers index 2 and any higher index.
                default: return _viewFactory.CreateView<GalacticAdventuremap_2ViewBase>();
            }
        }

        /// <summary>
        /// Steps and stations behind the player show as reached, the one the player stands on as
        /// active, the rest as not reached. Maps before the current one are complete, later ones
        /// untouched.
        /// </summary>
        private void ShowProgress(int mapIndex)
        {
            var state = _featureManager.State;
            var steps = state?.Maps?.ElementAtOrDefault(mapIndex)?.Steps;
            var map = _maps[mapIndex];
            // Nothing is drawn when there is no state, no map entry at this index or no scene yet.
            if (steps == null || map == null)
                return;

            // A missing MapIndex or MapProgress counts as 0.
            var progress = StepProgress(state.MapIndex ?? 0, state.MapProgress ?? 0, mapIndex, steps.Count);
            for (int i = 0; i < steps.Count; i++)
            {
                var isStation = steps[i].Type == GalacticStepType.Station.GetDescription();
                // The number in the node id comes from GetStepIndexByType, not from the loop index
                // i, and the prefix depends on whether the step is a station.
                var index = steps.GetStepIndexByType(steps[i]);
                var node = map.FindById((isStation ? "station_" : "coin_") + index);
                // For example, with progress 3, steps 0 to 2 show active_static, step 3 shows
                // active and the rest show dis. On an earlier map, progress equals the step count,
                // so every step shows active_static. Nodes that are not found are skipped.
                node?.SendEvent(i < progress ? "active_static" : i == progress ? "active" : "dis");
            }
        }

        /// <summary>
        /// The number of steps of the given map the player has passed.
        /// </summary>
        internal static int StepProgress(int currentMap, double mapProgress, int mapIndex, int stepsCount)
        {
            // For example, with currentMap 1, mapProgress 4.7 and 10 steps, map 0 gives 10, map 2
            // gives 0 and map 1 gives the floor of 4.7, which is 4. A negative progress gives 0
            // and a progress above the step count gives the step count.
            if (mapIndex < currentMap)
                return stepsCount;
            if (mapIndex > currentMap)
                return 0;
            return (int)Math.Min(stepsCount, Math.Max(0, Math.Floor(mapProgress)));
        }

        private async Task GemClicked(GemType gem)
        {
            // Taps are ignored while another gem is opening or when the player holds none of this
            // type.
            if (_featureManager.IsGemOpening || _featureManager.GetChipCount(gem) <= 0)
                return;

            // The flag is set before the first await and cleared in finally, so a thrown exception
            // does not leave the map locked or unclosable.
            _featureManager.IsGemOpening = true;
            try
            {
                _featureClientEvents.PopupEvent(GalacticPopupName.Map, GalacticPopupEventValue.Progress, gem.GetDescription());
                var result = await _featureManager.UseChips(gem).ConfigureAwait(false);
                ShowState();
                // A null result keeps the currently shown map.
                ShowMap(result?.MapIndex ?? _shownMap);
                await ShowRewards(result).ConfigureAwait(false);

                // The next cycle starts only after every reward operation has been awaited.
                if (result?.RoundFinished == true)
                {
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
                    ShowState();
                    ShowMap(_featureManager.State?.MapIndex ?? 0);
                }
            }
            finally
            {
                _featureManager.IsGemOpening = false;
            }
        }

        /// <summary>
        /// More than one step result means the move went through a wormhole; those are shown
        /// together. A single step is shown as a step or station prize.
        /// </summary>
        private async Task ShowRewards(GalacticAdventureProgressResultDTO result)
        {
            // A null result or a null step list is treated as empty. The grand prize check below
            // still runs in that case.
            var stepResults = result?.StepResults ?? new List<GalacticAdventureStepResultDTO>();
            // For example, three step results play the wormhole success operation and then the
            // wormhole prize operation with all three results.
            if (stepResults.Count > 1)
            {
                await Operation.Context.StartChildOperation<GalacticWormHoleSuccessfulOperation>().ConfigureAwait(false);
                await Operation.Context.StartChildOperation<GalacticWormHolePrizeOperation>(stepResults).ConfigureAwait(false);
            }
            else if (stepResults.Count == 1)
            {
                var step = stepResults[0];
                if (step.Type == GalacticStepType.Station.GetDescription())
                    await Operation.Context.StartChildOperation<GalacticStationPrizeOperation>(step).ConfigureAwait(false);
                else
                    await Operation.Context.StartChildOperation<GalacticStepPrizeOperation>(step).ConfigureAwait(false);
            }

            // The grand prize is shown last, after any step, station or wormhole prizes.
            if (result?.GrandPrizeReward != null)
                await Operation.Context.StartChildOperation<GalacticGrandPrizeOperation>(result.GrandPrizeReward).ConfigureAwait(false);
        }
    }
}
